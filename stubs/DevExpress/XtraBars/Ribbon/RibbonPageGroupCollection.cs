// Stands in for DevExpress WinForms: RibbonPageGroupCollection, the groups of one page.
using System.Collections.ObjectModel;

namespace DevExpress.XtraBars.Ribbon
{
    /// <summary>
    /// Adding a group links it to this page and rebuilds the page's menu.
    /// </summary>
    public class RibbonPageGroupCollection : Collection<RibbonPageGroup>
    {
        private readonly RibbonPage page;

        public RibbonPageGroupCollection(RibbonPage page)
        {
            this.page = page;
        }

        protected override void InsertItem(int index, RibbonPageGroup item)
        {
            base.InsertItem(index, item);
            item.Page = page;
            page.RebuildDropDown();
        }

        public void AddRange(RibbonPageGroup[] groups)
        {
            foreach (RibbonPageGroup group in groups)
                Add(group);
        }
    }
}
