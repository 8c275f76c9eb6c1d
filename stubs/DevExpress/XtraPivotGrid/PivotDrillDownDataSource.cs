// Stands in for DevExpress WinForms: PivotDrillDownDataSource, the records behind a pivot cell; a
// value written to a row is written to the record's property.
using System.Collections.Generic;

namespace DevExpress.XtraPivotGrid
{
    public class PivotDrillDownDataSource
    {
        private readonly List<object> records;

        internal PivotDrillDownDataSource(List<object> records)
        {
            this.records = records;
        }

        public int RowCount => records.Count;

        public PivotDrillDownDataRow this[int index] => new PivotDrillDownDataRow(records[index]);
    }
}
