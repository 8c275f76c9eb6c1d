// Stands in for DevExpress WinForms: BaseEdit, an editor control holding the value being edited.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class BaseEdit : Control
    {
        public object EditValue { get; set; }
    }
}
