// Stands in for DevExpress WinForms: PivotGridCells, the data cells of a pivot and the focused one
// (FocusedCell: X the data column, Y the row).
using System.Drawing;

namespace DevExpress.XtraPivotGrid
{
    public class PivotGridCells
    {
        private readonly PivotGridControl pivot;

        internal PivotGridCells(PivotGridControl pivot)
        {
            this.pivot = pivot;
        }

        public Point FocusedCell
        {
            get { return pivot.OdakHucre; }
            set { pivot.OdakHucre = value; }
        }

        public PivotCellEventArgs GetFocusedCellInfo()
        {
            return pivot.Hucre(FocusedCell.X, FocusedCell.Y);
        }
    }
}
