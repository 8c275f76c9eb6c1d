// Stands in for DevExpress WinForms: CheckEdit, a check editor whose EditValue is true or false.
namespace DevExpress.XtraEditors
{
    public class CheckEdit : BaseEdit
    {
        public void Toggle()
        {
            EditValue = !(EditValue is bool b && b);
        }
    }
}
