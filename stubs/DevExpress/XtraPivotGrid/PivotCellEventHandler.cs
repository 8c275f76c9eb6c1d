// Stands in for DevExpress WinForms: the handler of a pivot cell event.
namespace DevExpress.XtraPivotGrid
{
    public delegate void PivotCellEventHandler(object sender, PivotCellEventArgs e);
}
