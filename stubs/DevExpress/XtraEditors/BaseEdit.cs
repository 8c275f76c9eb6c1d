// Stands in for DevExpress WinForms: BaseEdit, an editor as a grid hands it to its edit events: its
// kind (EditorTypeName, from the repository item it was made by) and the value typed in it.
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class BaseEdit : Control
    {
        public BaseEdit(RepositoryItem properties, object editValue)
        {
            Properties = properties;
            EditValue = editValue;
        }

        public RepositoryItem Properties { get; }

        public string EditorTypeName => Properties.EditorTypeName;

        public object EditValue { get; set; }
    }
}
