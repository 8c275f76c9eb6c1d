// Stands in for DevExpress WinForms: CheckedListBoxControl, a list of items with check boxes bound to
// a DataSource, on a CheckedListBox; CheckedItems are the checked data items.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class CheckedListBoxControl : CheckedListBox
    {
        // Typing selects the item that starts with the typed text; the CheckedListBox does that always.
        public bool IncrementalSearch { get; set; }

        public new object DataSource
        {
            get { return base.DataSource; }
            set { base.DataSource = value; }
        }

        public new string DisplayMember
        {
            get { return base.DisplayMember; }
            set { base.DisplayMember = value; }
        }

        public new string ValueMember
        {
            get { return base.ValueMember; }
            set { base.ValueMember = value; }
        }

        public void CheckAll()
        {
            for (int i = 0; i < Items.Count; i++)
                SetItemChecked(i, true);
        }

        public void UnCheckAll()
        {
            for (int i = 0; i < Items.Count; i++)
                SetItemChecked(i, false);
        }
    }
}
