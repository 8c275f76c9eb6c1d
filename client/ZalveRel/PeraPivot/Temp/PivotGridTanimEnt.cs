using System;
using System.Collections;
using System.Linq;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPivotGrid;

namespace ZalveRel.PeraPivot.Temp
{
    // Makes a pivot grid's fields from a row type: the SEC field in the data area, editable, so that the
    // user picks rows by setting it (1 or 0) on their cells; the id, code and name fields that any row
    // fills in the row area, the amounts that any row fills in the data area, the rest in the filter
    // area. Captions are the field names.
    public class PivotGridTanimEnt : IPivodGridAyarlari
    {
        public PivotGridControl pg { get; }

        public PivotGridTanimEnt(PivotGridControl pg)
        {
            this.pg = pg;
        }

        public void createFieldsfromType(Type tip)
        {
            var kayitlar = (pg.DataSource as IEnumerable)?.Cast<object>().ToList();
            pg.Fields.Clear();
            int satir = 0, veri = 0;
            foreach (var p in tip.GetProperties())
            {
                var alan = new PivotGridField(p.Name, PivotArea.FilterArea);
                Type t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                bool dolu = kayitlar != null && kayitlar.Any(k => { var v = p.GetValue(k, null); return v != null && !v.Equals(Activator.CreateInstance(t == typeof(string) ? typeof(int) : t)) && !(v is string s && s == ""); });
                if (p.Name == "SEC")
                {
                    alan.Area = PivotArea.DataArea;
                    alan.FieldEdit = new RepositoryItemCheckEdit();
                }
                else if (dolu && (t == typeof(string) || p.Name.EndsWith("ID") || p.Name.EndsWith("CODE")))
                    alan.Area = PivotArea.RowArea;
                else if (dolu && (t == typeof(int) || t == typeof(float) || t == typeof(decimal)))
                    alan.Area = PivotArea.DataArea;
                alan.AreaIndex = alan.Area == PivotArea.RowArea ? satir++ : alan.Area == PivotArea.DataArea ? veri++ : 0;
                pg.Fields.Add(alan);
            }
            pg.EditValueChanged -= secimDegisti;
            pg.EditValueChanged += secimDegisti;
            pg.RefreshData();
        }

        // A SEC cell set to anything but 0 picks the rows under it, 0 leaves them out.
        internal static void secimDegisti(object sender, EditValueChangedEventArgs e)
        {
            if (e.DataField.FieldName != "SEC") return;
            bool sec = e.Editor.EditValue != null && Convert.ToString(e.Editor.EditValue) != "0" && Convert.ToString(e.Editor.EditValue) != "" && !"false".Equals(Convert.ToString(e.Editor.EditValue), StringComparison.OrdinalIgnoreCase);
            var kayitlar = e.CreateDrillDownDataSource();
            for (int i = 0; i < kayitlar.RowCount; i++)
                kayitlar[i][e.DataField] = sec;
        }
    }
}
