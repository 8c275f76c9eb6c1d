// Stands in for DevExpress WinForms: the records that make up one pivot cell.
using System.Collections.Generic;

namespace DevExpress.XtraPivotGrid
{
    public class PivotDrillDownDataSource
    {
        private readonly List<object> kayitlar;

        internal PivotDrillDownDataSource(List<object> kayitlar)
        {
            this.kayitlar = kayitlar;
        }

        public int RowCount => kayitlar.Count;

        public PivotDrillDownDataRow this[int index] => new PivotDrillDownDataRow(kayitlar[index]);

        public object GetValue(int rowIndex, string fieldName) => this[rowIndex][fieldName];
    }
}
