// Stands in for DevExpress WinForms: the fields of a PivotGridControl, found by field name.
using System.Collections.ObjectModel;
using System.Linq;

namespace DevExpress.XtraPivotGrid
{
    public class PivotGridFieldCollection : Collection<PivotGridField>
    {
        public PivotGridField this[string fieldName] => this.FirstOrDefault(f => f.FieldName == fieldName);
    }
}
