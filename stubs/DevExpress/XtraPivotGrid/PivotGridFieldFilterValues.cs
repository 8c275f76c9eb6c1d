// Stands in for DevExpress WinForms: the filter of a pivot field; records whose field value is one of
// ValuesExcluded are left out of the grid.
namespace DevExpress.XtraPivotGrid
{
    public class PivotGridFieldFilterValues
    {
        public object[] ValuesExcluded { get; set; }

        public void Clear()
        {
            ValuesExcluded = null;
        }
    }
}
