// Stands in for DevExpress WinForms: BarItemLinkAlignment, where a bar item's link sits.
namespace DevExpress.XtraBars
{
    public enum BarItemLinkAlignment
    {
        Default,
        Left,
        Right
    }
}
