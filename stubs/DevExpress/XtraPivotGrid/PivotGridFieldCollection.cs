// Stands in for DevExpress WinForms: the fields of a PivotGridControl, found by field name. A field
// added belongs to the collection's grid, which it lays out again when it changes.
using System.Collections.ObjectModel;
using System.Linq;

namespace DevExpress.XtraPivotGrid
{
    public class PivotGridFieldCollection : Collection<PivotGridField>
    {
        private readonly PivotGridControl grid;

        internal PivotGridFieldCollection(PivotGridControl grid) { this.grid = grid; }

        public PivotGridField this[string fieldName] => this.FirstOrDefault(f => f.FieldName == fieldName);

        protected override void InsertItem(int index, PivotGridField item)
        {
            item.Grid = grid;
            base.InsertItem(index, item);
        }
    }
}
