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

        public object this[string fieldName]
        {
            get { return kayit.GetType().GetProperty(fieldName).GetValue(kayit, null); }
            set
            {
                var p = kayit.GetType().GetProperty(fieldName);
                var tip = System.Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                p.SetValue(kayit, value == null ? null : System.Convert.ChangeType(value, tip), null);
            }
        }

        public object this[PivotGridField field]
        {
            get { return this[field.FieldName]; }
            set { this[field.FieldName] = value; }
        }
    }
}
