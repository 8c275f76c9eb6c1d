// Stands in for DevExpress WinForms: BarItemImageOptions, the pictures of a bar item; the menu entry
// shows Image.
using System.Drawing;

namespace DevExpress.XtraBars
{
    public class BarItemImageOptions
    {
        public Image Image { get; set; }

        public Image LargeImage { get; set; }
    }
}
