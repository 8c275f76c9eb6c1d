// Stands in for DevExpress WinForms: a grid column's OptionsColumn; AllowEdit is the column's
// DataGridView ReadOnly turned round.
using System.Windows.Forms;

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        private readonly GridColumn col;

        internal OptionsColumn(GridColumn col)
        {
            this.col = col;
        }

        public bool AllowEdit
        {
            get { return !col.Column.ReadOnly; }
            set { col.Column.ReadOnly = !value; }
        }
    }
}
