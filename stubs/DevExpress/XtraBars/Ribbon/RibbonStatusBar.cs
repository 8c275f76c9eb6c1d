// Stands in for DevExpress WinForms: RibbonStatusBar, the status bar at the foot of a ribbon form,
// on a StatusStrip.
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonStatusBar : StatusStrip
    {
        public RibbonControl Ribbon { get; set; }
    }
}
