// Stands in for DevExpress WinForms: PivotGridOptionsView. The pivot shows no total rows or columns
// while the totals are hidden.
namespace DevExpress.XtraPivotGrid
{
    public class PivotGridOptionsView
    {
        public bool ShowRowTotals { get; set; } = true;

        public bool ShowColumnTotals { get; set; } = true;

        public void HideAllTotals()
        {
            ShowRowTotals = false;
            ShowColumnTotals = false;
        }
    }
}
