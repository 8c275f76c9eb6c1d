// Stands in for DevExpress WinForms: PivotGridField, one property of the pivot grid's records
// shown in an area: its values as row or column headers, or summed in the data cells.
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraPivotGrid
{
    public class PivotGridField
    {
        public PivotGridField(string fieldName, PivotArea area)
        {
            FieldName = fieldName;
            Caption = fieldName;
            Area = area;
        }

        public string FieldName { get; set; }

        public string Caption { get; set; }

        public PivotArea Area { get; set; }

        public bool Visible { get; set; } = true;

        // The editor of the field's data cells; a data field without one is read-only.
        public RepositoryItem FieldEdit { get; set; }

        // The field's place among the fields of its area.
        public int AreaIndex { get; set; }

        // The values whose records the grid leaves out.
        public PivotGridFieldFilterValues FilterValues { get; } = new PivotGridFieldFilterValues();
    }
}
