// Stands in for DevExpress WinForms: ItemClickEventArgs, naming the bar item that was clicked.
using System;

namespace DevExpress.XtraBars
{
    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
    }
}
