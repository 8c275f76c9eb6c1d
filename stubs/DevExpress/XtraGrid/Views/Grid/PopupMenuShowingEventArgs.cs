// Stands in for DevExpress WinForms: PopupMenuShowingEventArgs, the context menu about to be shown
// on a grid.
using System;
using DevExpress.Utils.Menu;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(GridMenuType menuType, DXPopupMenu menu)
        {
            MenuType = menuType;
            Menu = menu;
        }

        public GridMenuType MenuType { get; }
        public DXPopupMenu Menu { get; }
    }
}
