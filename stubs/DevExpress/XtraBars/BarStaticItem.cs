// Stands in for DevExpress WinForms: BarStaticItem, a bar item that only shows its Caption.
namespace DevExpress.XtraBars
{
    public class BarStaticItem : BarItem
    {
    }
}
