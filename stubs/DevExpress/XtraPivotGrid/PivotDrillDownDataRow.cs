// Stands in for DevExpress WinForms: one record under a pivot cell; its fields are read and
// written by name.
namespace DevExpress.XtraPivotGrid
{
    public class PivotDrillDownDataRow
    {
        private readonly object kayit;

        internal PivotDrillDownDataRow(object kayit)
        {
            this.kayit = kayit;
        }

        public object this[string fieldName] => kayit.GetType().GetProperty(fieldName).GetValue(kayit, null);

        public object this[PivotGridField field]
        {
            get { return this[field.FieldName]; }
            set
            {
                var p = kayit.GetType().GetProperty(field.FieldName);
                var tip = System.Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                p.SetValue(kayit, value == null ? null : System.Convert.ChangeType(value, tip), null);
            }
        }
    }
}
