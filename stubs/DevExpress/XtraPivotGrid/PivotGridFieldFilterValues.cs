// Stands in for DevExpress WinForms: PivotGridFieldFilterValues, the values of a field that the
// pivot shows (Included) or hides (Excluded).
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.XtraPivotGrid
{
    public class PivotGridFieldFilterValues
    {
        private List<object> values = new List<object>();

        public PivotGridFieldFilterValues(PivotGridField field)
        {
            Field = field;
        }

        public PivotGridField Field { get; }

        public PivotFilterType FilterType { get; set; } = PivotFilterType.Excluded;

        public void SetValues(IList<object> values, PivotFilterType filterType, bool deferUpdate)
        {
            this.values = values.ToList();
            FilterType = filterType;
        }

        internal bool Gosterir(object value)
        {
            bool bulundu = values.Any(v => Equals(v, value));
            return FilterType == PivotFilterType.Included ? bulundu : !bulundu;
        }
    }
}
