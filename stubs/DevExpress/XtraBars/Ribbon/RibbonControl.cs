// Stands in for DevExpress WinForms: RibbonControl, on a System.Windows.Forms.MenuStrip. Each page
// is a top-level menu and the items of its groups are that menu's entries.
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonControl : MenuStrip
    {
        public RibbonControl()
        {
            Pages = new RibbonPageCollection(this);
        }

        public RibbonPageCollection Pages { get; }
    }
}
