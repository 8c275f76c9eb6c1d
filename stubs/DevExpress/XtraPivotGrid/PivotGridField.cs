// Stands in for DevExpress WinForms: PivotGridField, one property of the pivot grid's records
// shown in an area: its values as row or column headers, or summed in the data cells.
using System;
using System.Collections.Generic;
using System.Linq;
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

        private string caption;
        private PivotArea area;
        private bool visible = true;
        private RepositoryItem fieldEdit;

        private static int sayac;

        // The field's order in its area: a field put in an area goes after the fields there.
        private int sira = ++sayac;

        // The field's place among the visible fields of its area; setting it moves the field to that
        // place and shifts the others.
        public int AreaIndex
        {
            get { return Grid == null ? sira : alandakiler().IndexOf(this); }
            set
            {
                if (Grid == null) { sira = value; return; }
                var l = alandakiler();
                l.Remove(this);
                l.Insert(Math.Max(0, Math.Min(value, l.Count)), this);
                foreach (var f in l) f.sira = ++sayac;
                Grid.RefreshData();
            }
        }

        private List<PivotGridField> alandakiler() => Grid.Fields.Where(f => f.area == area && (f.visible || f == this)).OrderBy(f => f.sira).ToList();

        // The grid showing the field, laid out again when the field changes.
        internal PivotGridControl Grid { get; set; }

        public string FieldName { get; set; }

        public string Caption
        {
            get { return caption; }
            set { caption = value; Grid?.RefreshData(); }
        }

        public PivotArea Area
        {
            get { return area; }
            set { if (area != value) sira = ++sayac; area = value; Grid?.RefreshData(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Grid?.RefreshData(); }
        }

        // The editor of the field's data cells; a data field without one is read-only.
        public RepositoryItem FieldEdit
        {
            get { return fieldEdit; }
            set { fieldEdit = value; Grid?.RefreshData(); }
        }

        public int Width { get; set; } = 100;

        // Custom: the pivot's CustomSummary event gives the data cells' value instead of the sum.
        public DevExpress.Data.PivotGrid.PivotSummaryType SummaryType { get; set; } = DevExpress.Data.PivotGrid.PivotSummaryType.Sum;

        // The values whose records the grid leaves out (or the only ones it shows).
        private PivotGridFieldFilterValues filterValues = new PivotGridFieldFilterValues();

        public PivotGridFieldFilterValues FilterValues
        {
            get { return filterValues; }
            set { filterValues = value; Grid?.RefreshData(); }
        }

        public bool IsColumn => area == PivotArea.ColumnArea;

        // The format of the data cells' text.
        public DevExpress.Utils.FormatInfo CellFormat { get; } = new DevExpress.Utils.FormatInfo();
    }
}
