// Stands in for DevExpress WinForms: the pivot's selection options.
namespace DevExpress.XtraPivotGrid
{
    public class PivotGridOptionsSelection
    {
        public bool MultiSelect { get; set; }
    }
}
