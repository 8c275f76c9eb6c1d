// Stands in for DevExpress WinForms: BarItem, on a System.Windows.Forms.ToolStripMenuItem.
// Caption is the menu item's text and a click raises ItemClick.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarItem : ToolStripMenuItem
    {
        public event ItemClickEventHandler ItemClick;

        public string Caption
        {
            get { return Text; }
            set { Text = value; }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            ItemClick?.Invoke(this, new ItemClickEventArgs(this));
        }

        public int Id { get; set; }

        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();

        // Right-aligned links sit at the right end of the ribbon; a menu entry keeps its place.
        public BarItemLinkAlignment Alignment { get; set; }
    }
}
