// Stands in for DevExpress WinForms: BarCheckItem, a bar item that is checked and unchecked by a
// click; each change raises CheckedChanged.
using System;

namespace DevExpress.XtraBars
{
    public class BarCheckItem : BarItem
    {
        public BarCheckItem()
        {
            CheckOnClick = true;
        }

        public new event ItemClickEventHandler CheckedChanged;

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            CheckedChanged?.Invoke(this, new ItemClickEventArgs(this));
        }
    }
}
