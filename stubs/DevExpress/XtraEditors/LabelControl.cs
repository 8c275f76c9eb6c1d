// Stands in for DevExpress WinForms: LabelControl, on a Label.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
        }
    }
}
