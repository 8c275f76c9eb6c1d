// Stands in for DevExpress WinForms: one data cell of a pivot grid: its value (for a true/false field,
// whether any record under it is true; String.Empty for a cell with no records) and its records.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraPivotGrid
{
    public class PivotCellEventArgs : EventArgs
    {
        private readonly List<object> kayitlar;

        internal PivotCellEventArgs(DataGridViewCell hucre)
        {
            kayitlar = hucre.Tag as List<object> ?? new List<object>();
            var alan = (hucre.OwningColumn.Tag as Tuple<string, PivotGridField>)?.Item2;
            var ozellik = alan == null ? null : kayitlar.FirstOrDefault()?.GetType().GetProperty(alan.FieldName);
            if (kayitlar.Count == 0)
                Value = string.Empty;
            else if (ozellik != null && ozellik.PropertyType == typeof(bool))
                Value = kayitlar.Any(k => (bool)ozellik.GetValue(k, null));
            else
                Value = hucre.Value;
        }

        public object Value { get; }

        public PivotDrillDownDataSource CreateDrillDownDataSource() => new PivotDrillDownDataSource(kayitlar);
    }
}
