// Stands in for DevExpress WinForms: GridMenuType, the part of a grid a context menu is for.
namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMenuType
    {
        Row
    }
}
