// Stands in for DevExpress WinForms: the view options of a GridView; the stand-in has no group
// panel and sizes columns by their Width, so they are kept only.
namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsView
    {
        public bool ColumnAutoWidth { get; set; }
        public bool ShowGroupPanel { get; set; }
    }
}
