// Stands in for DevExpress WinForms: PivotGridOptionsSelection; MultiSelect lets several cells be
// selected at once.
using System.Windows.Forms;

namespace DevExpress.XtraPivotGrid
{
    public class PivotGridOptionsSelection
    {
        private readonly DataGridView grid;

        internal PivotGridOptionsSelection(DataGridView grid)
        {
            this.grid = grid;
        }

        public bool MultiSelect
        {
            get { return grid.MultiSelect; }
            set { grid.MultiSelect = value; }
        }
    }
}
