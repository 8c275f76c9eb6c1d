// Stands in for DevExpress WinForms: BarStaticItem, a bar item that shows a caption.
namespace DevExpress.XtraBars
{
    public class BarStaticItem : BarItem
    {
    }
}
