// Stands in for DevExpress WinForms: RepositoryItemDateEdit, a date editor; a text cell whose text
// the grid reads back as a date.
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemDateEdit : RepositoryItem
    {
        internal override DataGridViewCell HucreYap()
        {
            return new DataGridViewTextBoxCell();
        }
    }
}
