// Stands in for DevExpress WinForms: the arguments of a grid view's cell value change.
using System;

namespace DevExpress.XtraGrid.Views.Base
{
    public class CellValueChangedEventArgs : EventArgs
    {
    }
}
