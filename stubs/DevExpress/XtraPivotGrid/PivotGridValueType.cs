// Stands in for DevExpress WinForms: PivotGridValueType, whether a pivot row or column is a value
// of its fields or a (grand) total.
namespace DevExpress.XtraPivotGrid
{
    public enum PivotGridValueType
    {
        Value,
        Total,
        GrandTotal
    }
}
