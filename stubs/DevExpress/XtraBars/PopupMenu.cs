// Stands in for DevExpress WinForms: PopupMenu, on a System.Windows.Forms.ContextMenuStrip; its
// item links are the menu's entries.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars
{
    public class PopupMenu : ContextMenuStrip, ISupportInitialize
    {
        public PopupMenu(IContainer container) : base(container)
        {
        }

        public ToolStripItemCollection ItemLinks => Items;

        public RibbonControl Ribbon { get; set; }

        // p is in screen coordinates.
        public void ShowPopup(Point p)
        {
            Show(p);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
