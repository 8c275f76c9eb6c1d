// Stands in for DevExpress WinForms: PivotCellEventArgs, a pivot data cell: its field, value, the
// kinds of its row and column, and the data rows behind it.
using System;
using System.Collections.Generic;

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

        public PivotGridField DataField { get; }
        public object Value { get; }
        public PivotGridValueType RowValueType { get; }
        public PivotGridValueType ColumnValueType { get; }

        public PivotDrillDownDataSource CreateDrillDownDataSource() => new PivotDrillDownDataSource(kayitlar);
    }
}
