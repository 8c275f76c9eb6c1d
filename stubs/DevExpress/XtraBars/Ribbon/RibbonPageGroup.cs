// Stands in for DevExpress WinForms: RibbonPageGroup, a run of bar items within a page's menu.
namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonPageGroup
    {
        public RibbonPageGroup()
        {
            ItemLinks = new RibbonPageGroupItemLinkCollection(this);
        }

        public RibbonPageGroupItemLinkCollection ItemLinks { get; }

        // The page the group was added to; null until then.
        internal RibbonPage Page { get; set; }

        public string Name { get; set; }

        public string Text { get; set; }

        // An invisible group's items are left out of the page's menu.
        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                Page?.RebuildDropDown();
            }
        }

        private bool visible = true;
    }
}
