// Stands in for DevExpress WinForms: the view options of a PivotGridControl. The stand-in shows no
// totals, so hiding them changes nothing.
namespace DevExpress.XtraPivotGrid
{
    public class PivotGridOptionsView
    {
        public void HideAllTotals()
        {
        }
    }
}
