// Stands in for DevExpress WinForms: PivotFilterType, whether a field's filter values are the ones shown or the ones hidden.
namespace DevExpress.XtraPivotGrid
{
    public enum PivotFilterType
    {
        Included,
        Excluded
    }
}
