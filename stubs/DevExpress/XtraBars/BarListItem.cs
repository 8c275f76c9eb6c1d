// Stands in for DevExpress WinForms: BarListItem, a bar item whose sub-menu lists Strings; picking
// one raises ListItemClick with its index.
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarListItem : BarItem
    {
        public BarListItem()
        {
            Strings = new BarListItemStrings(this);
        }

        public BarListItemStrings Strings { get; }

        public event ListItemClickEventHandler ListItemClick;

        internal void RebuildDropDown()
        {
            DropDownItems.Clear();
            for (int i = 0; i < Strings.Count; i++)
            {
                int index = i;
                DropDownItems.Add(new ToolStripMenuItem(Strings[i], null, (s, e) => ListItemClick?.Invoke(this, new ListItemClickEventArgs(this, index))));
            }
        }
    }

    public class BarListItemStrings : Collection<string>
    {
        private readonly BarListItem item;

        internal BarListItemStrings(BarListItem item)
        {
            this.item = item;
        }

        public void AddRange(string[] strings)
        {
            foreach (string s in strings)
                Items.Add(s);
            item.RebuildDropDown();
        }

        /// <summary>
        /// In this stub only inserts, AddRange and Clear rebuild the drop-down, so a removed or
        /// replaced string stays listed, while DevExpress lists the current Strings.
        /// </summary>
        protected override void InsertItem(int index, string s)
        {
            base.InsertItem(index, s);
            item.RebuildDropDown();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            item.RebuildDropDown();
        }
    }
}
