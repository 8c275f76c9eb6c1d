// Stands in for DevExpress WinForms: GridControl, on System.Windows.Forms.DataGridView. The grid
// makes one column a property of the bound rows; its MainView (a GridView) sets them up.
using System.Windows.Forms;

namespace DevExpress.XtraGrid
{
    public class GridControl : DataGridView
    {
        public GridControl()
        {
            AutoGenerateColumns = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MainView = new Views.Grid.GridView(this);
        }

        public Views.Grid.GridView MainView { get; set; }

        // A value that a column's editor cannot show (a lookup value not in its list) is shown
        // empty instead of raising an error.
        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }
    }
}
