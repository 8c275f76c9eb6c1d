// Stands in for DevExpress: PivotSummaryType, how a pivot cell sums up the values of its records.
namespace DevExpress.Data.PivotGrid
{
    public enum PivotSummaryType
    {
        Count,
        Sum,
        Min,
        Max,
        Average
    }
}
