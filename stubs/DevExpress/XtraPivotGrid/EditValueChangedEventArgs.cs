// Stands in for DevExpress WinForms: the edit of a pivot data cell; Value is the cell's value
// before the edit and Editor.EditValue the value typed.
using System.Collections.Generic;
using DevExpress.XtraEditors;

namespace DevExpress.XtraPivotGrid
{
    public class EditValueChangedEventArgs : System.EventArgs
    {
        private readonly List<object> kayitlar;

        internal EditValueChangedEventArgs(PivotGridField dataField, object value, BaseEdit editor, List<object> kayitlar)
        {
            DataField = dataField;
            Value = value;
            Editor = editor;
            this.kayitlar = kayitlar;
        }

        public PivotGridField DataField { get; }

        public object Value { get; }

        public BaseEdit Editor { get; }

        public PivotDrillDownDataSource CreateDrillDownDataSource() => new PivotDrillDownDataSource(kayitlar);
    }
}
