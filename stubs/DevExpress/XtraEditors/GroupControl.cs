// Stands in for DevExpress WinForms: GroupControl, a captioned group of controls, on a GroupBox.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class GroupControl : GroupBox
    {
    }
}
