// Stands in for DevExpress WinForms: GridView, the view of a GridControl (a DataGridView). Columns
// are the grid's columns found by field name; the focused row is the grid's current row.
using System;
using System.ComponentModel;
using System.Linq;
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : DevExpress.XtraGrid.Views.Base.BaseView
    {
        public GridView(GridControl grid)
        {
            GridControl = grid;
            Columns = new GridColumnCollection(this);
        }

        public GridControl GridControl { get; set; }

        public GridColumnCollection Columns { get; }

        public event EventHandler DoubleClick
        {
            add { GridControl.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) value(s, e); }; }
            remove { }
        }

        public object DataSource => GridControl.DataSource;

        // The index in the data source of the row the user is on; -1 when there is none.
        public int GetFocusedDataSourceRowIndex()
        {
            DataGridViewRow row = GridControl.CurrentRow;
            if (row == null)
                return -1;
            IList list = GridControl.DataSource as IList;
            return list != null && row.DataBoundItem != null ? list.IndexOf(row.DataBoundItem) : row.Index;
        }

        public void RefreshData()
        {
            GridControl.Refresh();
        }

        public void BestFitColumns()
        {
            GridControl.AutoResizeColumns();
        }

        // A view made by a designer, joined to its grid by GridControl.
        public GridView()
        {
            Columns = new GridColumnCollection(this);
        }

        public string Name { get; set; }
        public GridOptionsFind OptionsFind { get; } = new GridOptionsFind();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();

        public GridColumn FocusedColumn => GridControl.CurrentCell == null ? null : Columns[GridControl.CurrentCell.ColumnIndex];

        // Raised before a cell is edited; Cancel keeps it from being edited.
        public event CancelEventHandler ShowingEditor
        {
            add { GridControl.CellBeginEdit += (s, e) => { var a = new CancelEventArgs(); value(this, a); e.Cancel = a.Cancel; }; }
            remove { }
        }

        // Raised on a right click on a row, which becomes the selected row; the items the handlers
        // put in e.Menu are shown as a context menu there.
        public event EventHandler<PopupMenuShowingEventArgs> PopupMenuShowing
        {
            add
            {
                GridControl.CellMouseClick += (s, e) =>
                {
                    if (e.Button != MouseButtons.Right || e.RowIndex < 0)
                        return;
                    GridControl.ClearSelection();
                    GridControl.Rows[e.RowIndex].Selected = true;
                    var a = new PopupMenuShowingEventArgs(GridMenuType.Row, new DevExpress.Utils.Menu.DXPopupMenu());
                    value(this, a);
                    if (a.Menu.Items.Count > 0)
                        a.Menu.Goster(GridControl, GridControl.PointToClient(Cursor.Position));
                };
            }
            remove { }
        }

        // The indexes of the selected rows, in order.
        public int[] GetSelectedRows() => GridControl.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();

        public object GetRow(int rowHandle) => rowHandle >= 0 && rowHandle < GridControl.Rows.Count ? GridControl.Rows[rowHandle].DataBoundItem : null;

        // Makes the columns of the bound rows' properties again.
        public void PopulateColumns()
        {
            object kaynak = GridControl.DataSource;
            GridControl.DataSource = null;
            GridControl.Columns.Clear();
            GridControl.DataSource = kaynak;
        }
    }
}
