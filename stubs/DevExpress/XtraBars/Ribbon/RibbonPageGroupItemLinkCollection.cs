// Stands in for DevExpress WinForms: RibbonPageGroupItemLinkCollection, the bar items of one group.
using System.Collections.ObjectModel;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonPageGroupItemLinkCollection : Collection<BarItem>
    {
        private readonly RibbonPageGroup group;

        public RibbonPageGroupItemLinkCollection(RibbonPageGroup group)
        {
            this.group = group;
        }

        protected override void InsertItem(int index, BarItem item)
        {
            base.InsertItem(index, item);
            group.Page?.RebuildDropDown();
        }
    }
}
