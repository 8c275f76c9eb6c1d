// Stands in for DevExpress WinForms: PivotSummaryType, how a pivot data field sums the rows behind a
// cell (Custom: the CustomSummary event gives the value).
namespace DevExpress.Data.PivotGrid
{
    public enum PivotSummaryType
    {
        Sum,
        Custom
    }
}
