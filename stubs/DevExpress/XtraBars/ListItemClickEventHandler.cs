// Stands in for DevExpress WinForms: ListItemClickEventHandler.
namespace DevExpress.XtraBars
{
    public delegate void ListItemClickEventHandler(object sender, ListItemClickEventArgs e);
}
