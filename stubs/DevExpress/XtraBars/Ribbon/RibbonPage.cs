// Stands in for DevExpress WinForms: RibbonPage, on a System.Windows.Forms.ToolStripMenuItem. Its
// drop-down lists the items of its groups in order, a separator between two groups; a group with
// no items, or made invisible, shows nothing.
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonPage : ToolStripMenuItem
    {
        public RibbonPage()
        {
            Groups = new RibbonPageGroupCollection(this);
        }

        public RibbonPageGroupCollection Groups { get; }

        // Called whenever a group is added or a group gains an item.
        internal void RebuildDropDown()
        {
            DropDownItems.Clear();
            foreach (RibbonPageGroup group in Groups)
            {
                if (group.ItemLinks.Count == 0 || !group.Visible)
                    continue;
                if (DropDownItems.Count > 0)
                    DropDownItems.Add(new ToolStripSeparator());
                foreach (BarItem item in group.ItemLinks)
                {
                    // An item the ribbon's Items also hold leaves the strip for the page's menu.
                    item.Owner?.Items.Remove(item);
                    DropDownItems.Add(item);
                }
            }
        }
    }
}
