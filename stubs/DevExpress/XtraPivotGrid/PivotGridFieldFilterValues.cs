// Stands in for DevExpress WinForms: the filter of a pivot field; records whose field value is one of
// ValuesExcluded are left out of the grid, and so are those not among ValuesIncluded when it is set.
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.XtraPivotGrid
{
    public class PivotGridFieldFilterValues
    {
        public PivotGridFieldFilterValues()
        {
        }

        public PivotGridFieldFilterValues(PivotGridField field)
        {
        }

        public object[] ValuesExcluded { get; set; }

        // When set, only records whose field value is one of these are shown.
        public object[] ValuesIncluded { get; set; }

        public void Clear()
        {
            ValuesExcluded = null;
            ValuesIncluded = null;
        }

        public void SetValues(IList<object> values, PivotFilterType filterType, bool deferUpdate)
        {
            Clear();
            if (filterType == PivotFilterType.Included)
                ValuesIncluded = values.ToArray();
            else
                ValuesExcluded = values.ToArray();
        }
    }
}
