// Stands in for DevExpress WinForms: SplitContainerControl, two panels side by side, on a
// SplitContainer; Collapsed hides the second panel.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class SplitContainerControl : SplitContainer
    {
        public bool Collapsed
        {
            get { return Panel2Collapsed; }
            set { Panel2Collapsed = value; }
        }
    }
}
