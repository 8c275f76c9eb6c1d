// Stands in for DevExpress WinForms: RibbonControl, on a System.Windows.Forms.MenuStrip. Each page
// is a top-level menu and the items of its groups are that menu's entries.
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonControl : MenuStrip, System.ComponentModel.ISupportInitialize
    {
        public RibbonControl()
        {
            Pages = new RibbonPageCollection(this);
        }

        public RibbonPageCollection Pages { get; }

        // The ribbon's own items; the stand-in has no minimize button or search box, so they are
        // not shown.
        public BarItem ExpandCollapseItem { get; } = new BarButtonItem { Visible = false };
        public BarItem SearchEditItem { get; } = new BarButtonItem { Visible = false };
        public int MaxItemId { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
        public System.Collections.Generic.List<DevExpress.XtraEditors.Repository.RepositoryItem> RepositoryItems { get; } = new System.Collections.Generic.List<DevExpress.XtraEditors.Repository.RepositoryItem>();

        void System.ComponentModel.ISupportInitialize.BeginInit()
        {
        }

        void System.ComponentModel.ISupportInitialize.EndInit()
        {
        }
    }
}
