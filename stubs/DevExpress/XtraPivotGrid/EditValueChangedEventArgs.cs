// Stands in for DevExpress WinForms: the pivot's EditValueChangedEventArgs: the edited cell (Value
// is its value before the edit) and the editor holding the new value.
using DevExpress.XtraEditors;

namespace DevExpress.XtraPivotGrid
{
    public class EditValueChangedEventArgs : PivotCellEventArgs
    {
        internal EditValueChangedEventArgs(PivotCellEventArgs cell, BaseEdit editor) : base(cell)
        {
            Editor = editor;
        }

        public BaseEdit Editor { get; }
    }
}
