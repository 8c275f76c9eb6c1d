// Stands in for DevExpress WinForms: BarButtonItem, a BarItem that is clicked.
namespace DevExpress.XtraBars
{
    public class BarButtonItem : BarItem
    {
    }
}
