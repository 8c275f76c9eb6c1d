// Stands in for DevExpress WinForms: DXMenuItem, a context menu entry with its caption, click
// handler and Tag.
using System;

namespace DevExpress.Utils.Menu
{
    public class DXMenuItem
    {
        public DXMenuItem(string caption, EventHandler click = null)
        {
            Caption = caption;
            Click = click;
        }

        public string Caption { get; set; }
        public object Tag { get; set; }
        internal EventHandler Click { get; }
    }
}
