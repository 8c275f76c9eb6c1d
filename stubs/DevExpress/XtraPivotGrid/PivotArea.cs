// Stands in for DevExpress WinForms: PivotArea, the area of the pivot a field stands in.
namespace DevExpress.XtraPivotGrid
{
    public enum PivotArea
    {
        RowArea,
        ColumnArea,
        FilterArea,
        DataArea
    }
}
