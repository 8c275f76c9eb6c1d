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

        // The item's pictures; Image is the menu item's.
        public BarItemImageOptions ImageOptions => imageOptions ?? (imageOptions = new BarItemImageOptions(this));

        private BarItemImageOptions imageOptions;
    }
}
