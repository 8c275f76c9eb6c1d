// Stands in for DevExpress WinForms: the handler of PivotGridControl.EditValueChanged.
namespace DevExpress.XtraPivotGrid
{
    public delegate void EditValueChangedEventHandler(object sender, EditValueChangedEventArgs e);
}
