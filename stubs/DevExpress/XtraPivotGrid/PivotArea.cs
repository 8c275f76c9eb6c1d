// Stands in for DevExpress WinForms: PivotArea, the part of a pivot grid a field is shown in.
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
