// Stands in for DevExpress WinForms: BaseEdit, an editor control holding the value being edited; a
// grid's edit events hand it with its kind (EditorTypeName, from the repository item it was made by).
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class BaseEdit : Control
    {
        public BaseEdit()
        {
        }

        public BaseEdit(RepositoryItem properties, object editValue)
        {
            Properties = properties;
            EditValue = editValue;
        }

        public RepositoryItem Properties { get; }

        public string EditorTypeName => Properties?.EditorTypeName;

        public object EditValue { get; set; }

        // A click on the editor, as the user's.
        internal void Tikla()
        {
            OnClick(System.EventArgs.Empty);
        }
    }
}
