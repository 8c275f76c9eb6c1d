// Stands in for DevExpress WinForms: RibbonForm, on System.Windows.Forms.Form. Its RibbonControl
// is added to Controls like any menu strip.
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonForm : Form
    {

        public RibbonControl Ribbon { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
    }
}
