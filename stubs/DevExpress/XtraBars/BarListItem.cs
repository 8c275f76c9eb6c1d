// Stands in for DevExpress WinForms: BarListItem, a bar item that lists strings to pick from.
namespace DevExpress.XtraBars
{
    public class BarListItem : BarItem
    {
    }
}
