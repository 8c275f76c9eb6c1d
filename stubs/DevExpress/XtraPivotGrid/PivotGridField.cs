// Stands in for DevExpress WinForms: PivotGridField, a property of the pivot's records placed in an
// area: rows, columns, data (summed up by SummaryType) or filter. A field put in an area goes last
// there unless AreaIndex says otherwise.
using System.Linq;
using DevExpress.Data.PivotGrid;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraPivotGrid
{
    public class PivotGridField
    {
        private PivotArea area = PivotArea.FilterArea;
        private PivotGridFieldFilterValues filterValues;

        internal PivotGridField(PivotGridControl pivot, string fieldName, int areaIndex)
        {
            Pivot = pivot;
            FieldName = fieldName;
            Caption = fieldName;
            AreaIndex = areaIndex;
        }

        internal PivotGridControl Pivot { get; }

        public string FieldName { get; }

        public string Caption { get; set; }

        public PivotArea Area
        {
            get { return area; }
            set
            {
                AreaIndex = Pivot.Fields.Count(f => f != this && f.area == value);
                area = value;
                Pivot.Degisti();
            }
        }

        public int AreaIndex { get; set; }

        public bool IsColumn => area == PivotArea.ColumnArea;

        public bool Visible { get; set; } = true;

        public PivotSummaryType SummaryType { get; set; } = PivotSummaryType.Sum;

        // The editor of the field's data cells; without one they are read-only.
        public RepositoryItem FieldEdit { get; set; }

        public FormatInfo CellFormat { get; } = new FormatInfo();

        public PivotGridFieldFilterValues FilterValues
        {
            get { return filterValues ?? (filterValues = new PivotGridFieldFilterValues(this)); }
            set
            {
                filterValues = value;
                Pivot.Degisti();
            }
        }

        internal bool Filtreli => filterValues != null;

        internal object Deger(object record)
        {
            return record.GetType().GetProperty(FieldName)?.GetValue(record);
        }
    }
}
