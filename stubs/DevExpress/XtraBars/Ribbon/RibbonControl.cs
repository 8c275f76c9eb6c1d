// Stands in for DevExpress WinForms: RibbonControl, on a System.Windows.Forms.MenuStrip. Each page
// is a top-level menu and the items of its groups are that menu's entries.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonControl : MenuStrip, ISupportInitialize
    {
        public RibbonControl()
        {
            Pages = new RibbonPageCollection(this);
            // An MDI child's ribbon stays on the child: Mono's menu merging fails on these menus.
            AllowMerge = false;
        }

        public RibbonPageCollection Pages { get; }

        // The item that folds the ribbon; a menu has nothing to fold, so it is never shown.
        public BarItem ExpandCollapseItem { get; } = new BarButtonItem { Available = false };

        public BarItem SearchEditItem { get; } = new BarButtonItem { Available = false };

        public int MaxItemId { get; set; }

        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();

        public RibbonStatusBar StatusBar { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
