// Stands in for DevExpress WinForms: GridView, the view of a GridControl (a DataGridView). Columns
// are the grid's columns found by field name; the focused row is the grid's current row.
using System;
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView
    {
        public GridView(GridControl grid)
        {
            GridControl = grid;
            Columns = new GridColumnCollection(this);
        }

        public GridControl GridControl { get; }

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
    }
}
