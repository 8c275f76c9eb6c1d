// Stands in for DevExpress WinForms: BaseView, the kind of view a GridControl shows.
namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView
    {
    }
}
