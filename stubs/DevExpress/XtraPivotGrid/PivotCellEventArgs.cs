// Stands in for DevExpress WinForms: PivotCellEventArgs, a data cell of the pivot: its place, data
// field, value and text, the row and column values it stands for, and its records.
using System;
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.XtraPivotGrid
{
    public class PivotCellEventArgs : EventArgs
    {
        internal PivotCellEventArgs(PivotGridField dataField, PivotGridField[] rowFields, object[] rowValues,
            PivotGridField[] columnFields, object[] columnValues, List<object> records, int columnIndex, int rowIndex)
        {
            DataField = dataField;
            RowFields = rowFields;
            RowValues = rowValues;
            ColumnFields = columnFields;
            ColumnValues = columnValues;
            Records = records;
            ColumnIndex = columnIndex;
            RowIndex = rowIndex;
        }

        internal PivotCellEventArgs(PivotCellEventArgs c)
            : this(c.DataField, c.RowFields, c.RowValues, c.ColumnFields, c.ColumnValues, c.Records, c.ColumnIndex, c.RowIndex)
        {
            Value = c.Value;
            DisplayText = c.DisplayText;
        }

        internal PivotGridField[] RowFields { get; }
        internal object[] RowValues { get; }
        internal PivotGridField[] ColumnFields { get; }
        internal object[] ColumnValues { get; }
        internal List<object> Records { get; }

        public PivotGridField DataField { get; }

        public int ColumnIndex { get; }

        public int RowIndex { get; }

        public object Value { get; internal set; }

        public string DisplayText { get; internal set; }

        // The innermost row and column fields; null when the area is empty.
        public PivotGridField RowField => RowFields.LastOrDefault();

        public PivotGridField ColumnField => ColumnFields.LastOrDefault();

        // The value of a row or column field for this cell; null for a field of neither area.
        public object GetFieldValue(PivotGridField field)
        {
            int i = Array.IndexOf(RowFields, field);
            if (i >= 0)
                return RowValues[i];
            i = Array.IndexOf(ColumnFields, field);
            return i >= 0 ? ColumnValues[i] : null;
        }

        public PivotDrillDownDataSource CreateDrillDownDataSource()
        {
            return new PivotDrillDownDataSource(Records);
        }
    }
}
