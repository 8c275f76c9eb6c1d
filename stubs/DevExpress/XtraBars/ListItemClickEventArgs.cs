// Stands in for DevExpress WinForms: ListItemClickEventArgs, the list item and the index picked.
using System;

namespace DevExpress.XtraBars
{
    public class ListItemClickEventArgs : EventArgs
    {
        public ListItemClickEventArgs(BarItem item, int index)
        {
            Item = item;
            Index = index;
        }

        public BarItem Item { get; }

        public int Index { get; }
    }
}
