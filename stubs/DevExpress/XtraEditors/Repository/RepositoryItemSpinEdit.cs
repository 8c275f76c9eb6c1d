// Stands in for DevExpress WinForms: RepositoryItemSpinEdit, a number editor; a text cell whose
// value the grid converts to the bound number type.
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemSpinEdit : RepositoryItem
    {
        internal override DataGridViewCell HucreYap()
        {
            return new DataGridViewTextBoxCell();
        }
    }
}
