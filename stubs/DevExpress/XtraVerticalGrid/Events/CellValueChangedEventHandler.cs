// Stands in for DevExpress WinForms: the handler of a vertical grid's CellValueChanged event.
namespace DevExpress.XtraVerticalGrid.Events
{
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
}
