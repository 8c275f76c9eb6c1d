// Stands in for DevExpress WinForms: PivotCellEventArgs, a pivot data cell: its field, value, the
// kinds of its row and column, and the data rows behind it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraPivotGrid
{
    public class PivotCellEventArgs : EventArgs
    {
        internal readonly List<object> kayitlar;

        internal PivotCellEventArgs(PivotGridField dataField, object value, PivotGridValueType rowValueType, PivotGridValueType columnValueType, List<object> kayitlar)
        {
            DataField = dataField;
            Value = value;
            RowValueType = rowValueType;
            ColumnValueType = columnValueType;
            this.kayitlar = kayitlar;
        }

        // A grid cell: for a true/false field, whether any record under it is true; String.Empty for
        // a cell with no records.
        internal PivotCellEventArgs(DataGridViewCell hucre)
        {
            kayitlar = hucre.Tag as List<object> ?? new List<object>();
            DataField = hucre.OwningColumn.Tag as PivotGridField ?? (hucre.OwningColumn.Tag as Tuple<string, PivotGridField>)?.Item2;
            var ozellik = DataField == null ? null : kayitlar.FirstOrDefault()?.GetType().GetProperty(DataField.FieldName);
            if (kayitlar.Count == 0)
                Value = string.Empty;
            else if (ozellik != null && ozellik.PropertyType == typeof(bool))
                Value = kayitlar.Any(k => (bool)ozellik.GetValue(k, null));
            else
                Value = hucre.Value;
            var pg = hucre.DataGridView as PivotGridControl;
            satirAlanlari = pg?.SatirAlanlari ?? new List<PivotGridField>();
            satir = hucre.OwningRow;
            ColumnIndex = hucre.ColumnIndex - satirAlanlari.Count;
            RowIndex = hucre.RowIndex;
            DisplayText = System.Convert.ToString(hucre.FormattedValue);
        }

        private readonly List<PivotGridField> satirAlanlari = new List<PivotGridField>();
        private readonly DataGridViewRow satir;

        public PivotGridField DataField { get; }
        public object Value { get; protected set; }
        public PivotGridValueType RowValueType { get; }
        public PivotGridValueType ColumnValueType { get; }

        // The cell's place among the data cells (data column after the row headers, and row), and its text.
        public int ColumnIndex { get; }
        public int RowIndex { get; }
        public string DisplayText { get; }

        // The innermost row field; null when the row area is empty.
        public PivotGridField RowField => satirAlanlari.LastOrDefault();

        // A row field's value from the row's headers, another field's from the cell's records.
        public object GetFieldValue(PivotGridField field)
        {
            int i = satirAlanlari.IndexOf(field);
            if (i >= 0)
                return satir.Cells[i].Value;
            return kayitlar.Count == 0 ? null : kayitlar[0].GetType().GetProperty(field.FieldName)?.GetValue(kayitlar[0], null);
        }

        public PivotDrillDownDataSource CreateDrillDownDataSource() => new PivotDrillDownDataSource(kayitlar);
    }
}
