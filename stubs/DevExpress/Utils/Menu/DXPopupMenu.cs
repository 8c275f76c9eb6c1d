// Stands in for DevExpress WinForms: DXPopupMenu, a context menu, shown as a ContextMenuStrip; a
// chosen item's click handler gets the item as sender.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu
{
    public class DXPopupMenu
    {
        public List<DXMenuItem> Items { get; } = new List<DXMenuItem>();

        internal void Goster(Control control, Point yer)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            foreach (DXMenuItem item in Items)
            {
                DXMenuItem secilen = item;
                menu.Items.Add(item.Caption, null, (s, e) => secilen.Click?.Invoke(secilen, e));
            }
            menu.Show(control, yer);
        }
    }
}
