// Stands in for DevExpress WinForms: XtraForm, on System.Windows.Forms.Form.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
    }
}
