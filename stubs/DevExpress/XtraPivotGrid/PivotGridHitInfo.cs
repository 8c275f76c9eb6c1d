// Stands in for DevExpress WinForms: PivotGridHitInfo, what a point of the pivot is over; CellInfo
// is the data cell for a Cell hit, else null.
namespace DevExpress.XtraPivotGrid
{
    public class PivotGridHitInfo
    {
        internal PivotGridHitInfo(PivotGridHitTest hitTest, PivotCellEventArgs cellInfo)
        {
            HitTest = hitTest;
            CellInfo = cellInfo;
        }

        public PivotGridHitTest HitTest { get; }

        public PivotCellEventArgs CellInfo { get; }
    }
}
