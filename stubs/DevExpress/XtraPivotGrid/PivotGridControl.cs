// Stands in for DevExpress WinForms: PivotGridControl on a DataGridView. The records of DataSource
// are grouped by the row fields (one grid row a group) and by the column fields (one grid column a
// group and data field); each data cell shows the sum of its data field over the records under it.
// Filter-area and hidden fields are not shown. A data cell whose field has a FieldEdit can be
// edited, an empty one too (its edit has no records): an edit that changes the value raises
// EditValueChanged and the grid is then summed again.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraPivotGrid
{
    public class PivotGridControl : DataGridView
    {
        private object dataSource;
        private List<object> kayitlar = new List<object>();
        private bool yukleniyor;
        private object eskiDeger;

        public PivotGridControl()
        {
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            RowHeadersVisible = false;
            Fields = new PivotGridFieldCollection(this);
            OptionsView = new PivotGridOptionsView();
            CellBeginEdit += (s, e) => eskiDeger = this[e.ColumnIndex, e.RowIndex].Value;
            CellValueChanged += hucreDegisti;
        }

        public PivotGridFieldCollection Fields { get; }

        public PivotGridOptionsView OptionsView { get; }

        public event EditValueChangedEventHandler EditValueChanged;

        public new object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                kayitlar = (value as IEnumerable)?.Cast<object>().ToList() ?? new List<object>();
                RefreshData();
            }
        }

        // One field a public property of the records, each in the filter area.
        public void RetrieveFields()
        {
            Fields.Clear();
            Type tip = dataSource?.GetType().GetElementType() ?? kayitlar.FirstOrDefault()?.GetType();
            if (tip != null)
                foreach (var p in tip.GetProperties())
                    Fields.Add(new PivotGridField(p.Name, PivotArea.FilterArea));
            RefreshData();
        }

        public void RefreshData()
        {
            yukleniyor = true;
            Rows.Clear();
            Columns.Clear();
            var satirAlan = alanlar(PivotArea.RowArea);
            var kolonAlan = alanlar(PivotArea.ColumnArea);
            var veriAlan = alanlar(PivotArea.DataArea);
            var kolonlar = gorunen.GroupBy(k => anahtar(k, kolonAlan)).OrderBy(g => g.First(), new Sira(kolonAlan)).Select(g => g.Key).ToList();
            foreach (var f in satirAlan)
                Columns.Add(new DataGridViewTextBoxColumn { HeaderText = f.Caption, ReadOnly = true });
            foreach (var k in kolonlar)
                foreach (var f in veriAlan)
                    Columns.Add(new DataGridViewTextBoxColumn
                    {
                        CellTemplate = new VeriHucre(),
                        HeaderText = string.Join(" | ", new[] { k.Replace("\t", " | "), veriAlan.Count > 1 || k == "" ? f.Caption : null }.Where(x => !string.IsNullOrEmpty(x))),
                        Tag = Tuple.Create(k, f),
                        ValueType = tarihMi(f) ? typeof(DateTime) : typeof(decimal),
                        DefaultCellStyle = { Format = f.CellFormat.FormatType == DevExpress.Utils.FormatType.None ? null : f.CellFormat.FormatString }
                    });
            // With no field shown there is nothing to put in a row.
            foreach (var grup in gorunen.Where(k => Columns.Count > 0).GroupBy(k => anahtar(k, satirAlan)).OrderBy(g => g.First(), new Sira(satirAlan)))
            {
                var satir = Rows[Rows.Add()];
                var ilk = grup.First();
                for (int i = 0; i < satirAlan.Count; i++)
                    satir.Cells[i].Value = deger(ilk, satirAlan[i]);
                for (int c = satirAlan.Count; c < Columns.Count; c++)
                {
                    var (k, f) = (Tuple<string, PivotGridField>)Columns[c].Tag;
                    var altKayit = grup.Where(x => anahtar(x, kolonAlan) == k).ToList();
                    var hucre = satir.Cells[c];
                    hucre.Tag = altKayit;
                    hucre.Value = altKayit.Count == 0 || f.SummaryType == DevExpress.Data.PivotGrid.PivotSummaryType.Custom ? null : ozet(f, altKayit);
                    hucre.ReadOnly = f.FieldEdit == null;
                }
            }
            ozetle();
            yukleniyor = false;
        }

        private void hucreDegisti(object sender, DataGridViewCellEventArgs e)
        {
            if (yukleniyor || e.RowIndex < 0 || !(Columns[e.ColumnIndex].Tag is Tuple<string, PivotGridField> kolon))
                return;
            var hucre = this[e.ColumnIndex, e.RowIndex];
            if (Equals(hucre.Value, eskiDeger))
                return;
            var editor = new BaseEdit(kolon.Item2.FieldEdit, hucre.Value);
            EditValueChanged?.Invoke(this, new EditValueChangedEventArgs(kolon.Item2, eskiDeger, editor, (List<object>)hucre.Tag));
            // The records may have been changed by the handler: the sums are made again once the
            // edit has ended.
            if (IsHandleCreated)
                BeginInvoke((Action)RefreshData);
        }

        // A date typed in a data cell is read in the field's CellFormat ("dd.MM.yyyy") when it fits,
        // else in the current culture (Mono's grid raises no CellParsing).
        private class VeriHucre : DataGridViewTextBoxCell
        {
            public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter formattedValueTypeConverter, System.ComponentModel.TypeConverter valueTypeConverter)
            {
                var kultur = System.Globalization.CultureInfo.CurrentCulture;
                if (OwningColumn?.ValueType == typeof(DateTime) && formattedValue is string metin && metin.Trim().Length > 0
                    && (DateTime.TryParseExact(metin.Trim(), OwningColumn?.DefaultCellStyle.Format ?? "", kultur, System.Globalization.DateTimeStyles.None, out DateTime t)
                        || DateTime.TryParse(metin, kultur, System.Globalization.DateTimeStyles.None, out t)))
                    return t;
                return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
            }
        }

        private bool tarihMi(PivotGridField f)
        {
            Type tip = (dataSource?.GetType().GetElementType() ?? kayitlar.FirstOrDefault()?.GetType())?.GetProperty(f.FieldName)?.PropertyType;
            return tip != null && (Nullable.GetUnderlyingType(tip) ?? tip) == typeof(DateTime);
        }

        public void BestFit()
        {
            AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
        }

        // What a point of the grid is over: a data cell (with its CellInfo), a row or column value, or nothing.
        public PivotGridHitInfo CalcHitInfo(System.Drawing.Point p)
        {
            HitTestInfo h = HitTest(p.X, p.Y);
            if (h.Type == DataGridViewHitTestType.Cell && h.ColumnIndex >= SatirAlanSayisi)
                return new PivotGridHitInfo(PivotGridHitTest.Cell, new PivotCellEventArgs(this[h.ColumnIndex, h.RowIndex]));
            if (h.Type == DataGridViewHitTestType.Cell || h.Type == DataGridViewHitTestType.ColumnHeader)
                return new PivotGridHitInfo(PivotGridHitTest.Value, null);
            return new PivotGridHitInfo(PivotGridHitTest.None, null);
        }

        // Lets a handler replace the value of each data cell once the grid is summed.
        public event EventHandler<PivotCellValueEventArgs> CustomCellValue;

        private List<PivotGridField> alanlar(PivotArea alan) => Fields.Where(f => f.Visible && f.Area == alan).OrderBy(f => f.AreaIndex).ToList();

        private static object deger(object kayit, PivotGridField f) => kayit.GetType().GetProperty(f.FieldName)?.GetValue(kayit, null);

        private static string anahtar(object kayit, List<PivotGridField> alanlar) => string.Join("\t", alanlar.Select(f => Convert.ToString(deger(kayit, f))));

        // Orders records by the values of the fields in turn: numbers as numbers, dates as dates, text as text.
        private class Sira : IComparer<object>
        {
            private readonly List<PivotGridField> alanlar;

            internal Sira(List<PivotGridField> alanlar) { this.alanlar = alanlar; }

            public int Compare(object x, object y) => alanlar.Select(f => Comparer.Default.Compare(deger(x, f), deger(y, f))).FirstOrDefault(c => c != 0);
        }

        // A click on a data cell raises CellClick (the click of the grid's own cells is hidden). A
        // check-edit cell then opens its CheckEdit as ActiveEditor (ShownEditor), ticks and clicks
        // it, and CloseEditor posts the new value through EditValueChanged.
        public new event PivotCellEventHandler CellClick;

        public event EventHandler<PivotCellEditEventArgs> ShownEditor;

        // Asks the value of a Custom summary data cell.
        public event EventHandler<PivotGridCustomSummaryEventArgs> CustomSummary;

        public PivotGridOptionsSelection OptionsSelection { get; } = new PivotGridOptionsSelection();

        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();

        public BaseEdit ActiveEditor { get; private set; }

        private PivotCellEventArgs aktifHucre;
        private object ilkDeger;

        public void CloseEditor()
        {
            BaseEdit editor = ActiveEditor;
            if (editor == null)
                return;
            ActiveEditor = null;
            if (!Equals(editor.EditValue, ilkDeger))
                EditValueChanged?.Invoke(this, new EditValueChangedEventArgs(aktifHucre.DataField, aktifHucre.Value, editor, aktifHucre.kayitlar));
        }

        protected override void OnCellClick(DataGridViewCellEventArgs e)
        {
            base.OnCellClick(e);
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || !(this[e.ColumnIndex, e.RowIndex].Tag is List<object> altKayit) || altKayit.Count == 0)
                return;
            PivotGridField f = veriAlani(e.ColumnIndex);
            var hucre = new PivotCellEventArgs(f, ozet(f, altKayit),
                alanlar(PivotArea.RowArea).Count == 0 ? PivotGridValueType.GrandTotal : PivotGridValueType.Value,
                Columns[e.ColumnIndex].Tag is PivotGridField ? PivotGridValueType.GrandTotal : PivotGridValueType.Value, altKayit);
            CellClick?.Invoke(this, hucre);
            if (f.FieldEdit is RepositoryItemCheckEdit)
            {
                CheckEdit editor = new CheckEdit { EditValue = isaretli(f, hucre.Value) == CheckState.Checked };
                ilkDeger = editor.EditValue;
                aktifHucre = hucre;
                ActiveEditor = editor;
                ShownEditor?.Invoke(this, new PivotCellEditEventArgs(hucre, altKayit));
                editor.Toggle();
                editor.Tikla();
                CloseEditor();
            }
            // Only a click handler or a check edit may have changed the records; otherwise the
            // clicked cell stays current, so it can be edited.
            else if (CellClick == null)
                return;
            if (IsHandleCreated)
                BeginInvoke((Action)RefreshData);
            else
                RefreshData();
        }

        // A check cell's state: its editor's ValueChecked ticked, ValueUnchecked not, grey otherwise.
        private static CheckState isaretli(PivotGridField f, object v)
        {
            var edit = (RepositoryItemCheckEdit)f.FieldEdit;
            return Equals(v, edit.ValueChecked) ? CheckState.Checked : Equals(v, edit.ValueUnchecked) ? CheckState.Unchecked : CheckState.Indeterminate;
        }

        private PivotGridField veriAlani(int c) => Columns[c].Tag as PivotGridField ?? ((Tuple<string, PivotGridField>)Columns[c].Tag).Item2;

        private object ozet(PivotGridField f, List<object> altKayit)
        {
            var degerler = altKayit.Select(x => deger(x, f)).Where(d => d != null).ToList();
            switch (f.SummaryType)
            {
                case DevExpress.Data.PivotGrid.PivotSummaryType.Custom:
                    var e = new PivotGridCustomSummaryEventArgs(f, altKayit);
                    CustomSummary?.Invoke(this, e);
                    return e.CustomValue;
                case DevExpress.Data.PivotGrid.PivotSummaryType.Count: return altKayit.Count;
                case DevExpress.Data.PivotGrid.PivotSummaryType.Max: return degerler.Count == 0 ? null : degerler.Max();
                case DevExpress.Data.PivotGrid.PivotSummaryType.Min: return degerler.Count == 0 ? null : degerler.Min();
                case DevExpress.Data.PivotGrid.PivotSummaryType.Average: return degerler.Count == 0 ? null : (object)degerler.Average(d => Convert.ToDecimal(d));
                // Dates are not summed: the cell shows the first record's. A check cell shows its
                // records' common value, none for a mix.
                default:
                    if (f.FieldEdit is RepositoryItemCheckEdit)
                        return degerler.Count == altKayit.Count && degerler.Distinct().Count() == 1 ? degerler[0] : null;
                    return degerler.Any(d => d is DateTime) ? degerler.First() : altKayit.Sum(x => Convert.ToDecimal(deger(x, f) ?? 0));
            }
        }

        // After the sums: the row grand-total column, Custom summaries, and check-box cells (ticked,
        // unticked, or grey for a mix) for check-edit data fields, which only a click changes.
        private void ozetle()
        {
            MultiSelect = OptionsSelection.MultiSelect;
            int ilkVeri = alanlar(PivotArea.RowArea).Count, ilkToplam = Columns.Count;
            var veriAlan = alanlar(PivotArea.DataArea);
            if (OptionsView.ShowRowGrandTotals)
                foreach (var f in veriAlan)
                    Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Genel Toplam" + (veriAlan.Count > 1 ? " | " + f.Caption : ""), Tag = f, ReadOnly = true });
            var hucreler = Rows.Cast<DataGridViewRow>().Select(satir => Enumerable.Range(ilkVeri, Columns.Count - ilkVeri).Select(c => c < ilkToplam ? (List<object>)satir.Cells[c].Tag
                : Enumerable.Range(ilkVeri, ilkToplam - ilkVeri).Where(i => veriAlani(i) == veriAlani(c)).SelectMany(i => (List<object>)satir.Cells[i].Tag).ToList()).ToList()).ToList();
            for (int c = ilkVeri; c < Columns.Count; c++)
            {
                PivotGridField f = veriAlani(c);
                if (f.FieldEdit is RepositoryItemCheckEdit)
                {
                    var eski = Columns[c];
                    Columns.RemoveAt(c);
                    Columns.Insert(c, new DataGridViewCheckBoxColumn { ThreeState = true, HeaderText = eski.HeaderText, Tag = eski.Tag, Width = eski.Width, ReadOnly = true });
                }
                for (int r = 0; r < Rows.Count; r++)
                {
                    var altKayit = hucreler[r][c - ilkVeri];
                    var hucre = Rows[r].Cells[c];
                    object v = altKayit.Count == 0 ? null : c >= ilkToplam || f.SummaryType == DevExpress.Data.PivotGrid.PivotSummaryType.Custom || f.FieldEdit is RepositoryItemCheckEdit ? ozet(f, altKayit) : hucre.Value;
                    hucre.Value = f.FieldEdit is RepositoryItemCheckEdit ? isaretli(f, v) : v;
                    hucre.Tag = altKayit;
                    if (CustomCellValue != null)
                    {
                        var e = new PivotCellValueEventArgs(hucre);
                        object once = e.Value;
                        CustomCellValue(this, e);
                        if (!Equals(e.Value, once))
                            hucre.Value = e.Value;
                    }
                }
            }
        }

        // The data cells, by data column and row.
        public PivotGridCells Cells => new PivotGridCells(this);

        internal int SatirAlanSayisi => alanlar(PivotArea.RowArea).Count;

        internal List<PivotGridField> SatirAlanlari => alanlar(PivotArea.RowArea);

        // The records that no field's FilterValues leaves out.
        private List<object> gorunen => kayitlar.Where(k => !Fields.Any(f => f.FilterValues.ValuesExcluded != null
            && f.FilterValues.ValuesExcluded.Any(v => Convert.ToString(v) == Convert.ToString(deger(k, f)))
            || f.FilterValues.ValuesIncluded != null && !f.FilterValues.ValuesIncluded.Any(v => Convert.ToString(v) == Convert.ToString(deger(k, f))))).ToList();
    }
}
