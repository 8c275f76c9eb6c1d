// Stands in for DevExpress WinForms: the pivot's EditValueChangedEventHandler.
namespace DevExpress.XtraPivotGrid
{
    public delegate void EditValueChangedEventHandler(object sender, EditValueChangedEventArgs e);
}
