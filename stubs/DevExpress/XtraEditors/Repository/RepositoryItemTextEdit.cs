// Stands in for DevExpress WinForms: RepositoryItemTextEdit, a text editor; a text cell.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTextEdit : RepositoryItem, ISupportInitialize
    {
        public bool AutoHeight { get; set; }

        public string Name { get; set; }

        internal override DataGridViewCell HucreYap()
        {
            return new DataGridViewTextBoxCell();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
