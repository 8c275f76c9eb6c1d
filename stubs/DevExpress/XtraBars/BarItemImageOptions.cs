// Stands in for DevExpress WinForms: the pictures of a bar item; Image is shown on its menu item.
using System.Drawing;

namespace DevExpress.XtraBars
{
    public class BarItemImageOptions
    {
        private readonly BarItem item;

        internal BarItemImageOptions(BarItem item)
        {
            this.item = item;
        }

        public Image Image
        {
            get { return item.Image; }
            set { item.Image = value; }
        }

        public Image LargeImage { get; set; }
    }
}
