// Stands in for DevExpress WinForms: PivotGridFieldCollection, the fields of a pivot by name.
using System.Collections.ObjectModel;
using System.Linq;

namespace DevExpress.XtraPivotGrid
{
    public class PivotGridFieldCollection : Collection<PivotGridField>
    {
        // The field of that name; null when there is none.
        public PivotGridField this[string fieldName] => this.FirstOrDefault(f => f.FieldName == fieldName);
    }
}
