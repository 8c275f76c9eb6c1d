// Stands in for DevExpress WinForms: RibbonPageCollection. A page added here becomes a top-level
// menu of the ribbon's menu strip, in the same place.
using System.Collections.ObjectModel;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonPageCollection : Collection<RibbonPage>
    {
        private readonly RibbonControl ribbon;

        public RibbonPageCollection(RibbonControl ribbon)
        {
            this.ribbon = ribbon;
        }

        protected override void InsertItem(int index, RibbonPage item)
        {
            base.InsertItem(index, item);
            ribbon.Items.Insert(index, item);
        }

        public void AddRange(RibbonPage[] pages)
        {
            foreach (RibbonPage page in pages)
                Add(page);
        }
    }
}
