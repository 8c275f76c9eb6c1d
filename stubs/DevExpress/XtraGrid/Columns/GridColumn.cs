// Stands in for DevExpress WinForms: GridColumn, on a DataGridViewColumn. VisibleIndex is the
// display position (-1 hides the column); ColumnEdit puts a repository editor on the column: a
// check box column for a check edit, a drop-down of the lookup's list for a lookup edit.
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        private readonly DataGridView grid;
        private RepositoryItem columnEdit;

        internal GridColumn(DataGridView grid, DataGridViewColumn column)
        {
            this.grid = grid;
            Column = column;
            OptionsColumn = new OptionsColumn(this);
        }

        internal DataGridViewColumn Column { get; private set; }

        public OptionsColumn OptionsColumn { get; }

        public string FieldName => Column.DataPropertyName;

        public string Caption
        {
            get { return Column.HeaderText; }
            set { Column.HeaderText = value; }
        }

        public bool Visible
        {
            get { return Column.Visible; }
            set { Column.Visible = value; }
        }

        public int VisibleIndex
        {
            get { return Column.Visible ? Column.DisplayIndex : -1; }
            set
            {
                Column.Visible = value >= 0;
                if (value < 0)
                    return;
                // Moved to that place among the shown columns, the others shifted, as in DevExpress.
                var gorunen = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible && c != Column).OrderBy(c => c.DisplayIndex).ToList();
                ((GridControl)grid).Sirala(Column, value < gorunen.Count ? gorunen[value] : null);
            }
        }

        public int Width
        {
            get { return Column.Width; }
            set { Column.Width = value; }
        }

        public RepositoryItem ColumnEdit
        {
            get { return columnEdit; }
            set
            {
                columnEdit = value;
                DataGridViewColumn yeni = value?.KolonYap();
                if (yeni == null)
                    return;
                yeni.DataPropertyName = Column.DataPropertyName;
                yeni.Name = Column.Name;
                yeni.HeaderText = Column.HeaderText;
                yeni.Width = Column.Width;
                yeni.Visible = Column.Visible;
                int yer = Column.Index, sira = Column.DisplayIndex;
                DataGridViewColumn sonraki = grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.DisplayIndex == sira + 1);
                grid.Columns.RemoveAt(yer);
                grid.Columns.Insert(yer, yeni);
                yeni.ReadOnly = Column.ReadOnly;
                ((GridControl)grid).Sirala(yeni, sonraki);
                Column = yeni;
            }
        }

        // The column's place in the order the grid made its columns.
        public int ColumnHandle => Column.Index;

        // The column's name: "col" and its field name.
        public string Name => "col" + FieldName;
    }
}
