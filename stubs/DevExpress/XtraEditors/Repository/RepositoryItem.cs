// Stands in for DevExpress WinForms: RepositoryItem, an editor set on a grid column or a vertical
// grid row. Each kind makes the DataGridView cell or column that edits its value.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Repository
{
    public abstract class RepositoryItem
    {
        // Raised when the editor's list or values change, so the cells using it are made again.
        internal event EventHandler Degisti;

        protected void degisti()
        {
            Degisti?.Invoke(this, EventArgs.Empty);
        }

        internal abstract DataGridViewCell HucreYap();

        internal virtual DataGridViewColumn KolonYap()
        {
            return null;
        }

        // The editor's kind, as DevExpress names it: "SpinEdit" for RepositoryItemSpinEdit.
        public virtual string EditorTypeName => GetType().Name.Substring("RepositoryItem".Length);
    }
}
