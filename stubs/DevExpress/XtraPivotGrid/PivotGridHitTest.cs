// Stands in for DevExpress WinForms: PivotGridHitTest, what a point of the pivot is over (a data cell, a row or column value).
namespace DevExpress.XtraPivotGrid
{
    public enum PivotGridHitTest
    {
        None,
        Cell,
        Value
    }
}
