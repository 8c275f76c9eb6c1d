// Stands in for DevExpress WinForms: RibbonStatusBar, on a System.Windows.Forms.StatusStrip at the
// bottom of the form.
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonStatusBar : StatusStrip
    {
        public RibbonControl Ribbon { get; set; }
    }
}
