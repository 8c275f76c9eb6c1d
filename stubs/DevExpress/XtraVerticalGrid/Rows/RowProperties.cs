// Stands in for DevExpress WinForms: RowProperties, a vertical grid row's caption, editor,
// read-only flag and value (the bound object's property).
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class RowProperties
    {
        private readonly BaseRow row;
        private RepositoryItem rowEdit;

        internal RowProperties(BaseRow row)
        {
            this.row = row;
        }

        public string FieldName => row.Property.Name;

        public string Caption
        {
            get { return (string)row.GridRow.Cells[0].Value; }
            set { row.GridRow.Cells[0].Value = value; }
        }

        public bool ReadOnly
        {
            get { return row.GridRow.Cells[1].ReadOnly; }
            set { row.GridRow.Cells[1].ReadOnly = value || row.Property.IsReadOnly; }
        }

        public RepositoryItem RowEdit
        {
            get { return rowEdit; }
            set
            {
                if (rowEdit != null)
                    rowEdit.Degisti -= editorDegisti;
                rowEdit = value;
                if (rowEdit != null)
                    rowEdit.Degisti += editorDegisti;
                row.Grid.HucreYap(row);
            }
        }

        // A list changed while the row's own cell is being edited (its pick is committing) is
        // shown once the commit is done.
        private void editorDegisti(object sender, System.EventArgs e)
        {
            if (row.Grid.IsCurrentCellInEditMode && row.Grid.CurrentCell.RowIndex == row.GridRow.Index)
                row.Grid.BeginInvoke((System.Action)(() => row.Grid.HucreYap(row)));
            else
                row.Grid.HucreYap(row);
        }

        public object Value
        {
            get { return row.Grid.Kayit == null ? null : row.Property.GetValue(row.Grid.Kayit); }
            set { row.Grid.DegerYaz(row, value); }
        }
    }
}
