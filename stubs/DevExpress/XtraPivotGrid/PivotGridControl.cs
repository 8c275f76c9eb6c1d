// Stands in for DevExpress WinForms: PivotGridControl, on a System.Windows.Forms.DataGridView. The
// records of DataSource that pass the fields' filters are grouped by the row fields (a grid row a
// value set) and the column fields; each column value set gives a grid column a data field, whose
// cells sum up their records by the field's SummaryType and show them in its CellFormat. A data
// field with a FieldEdit is edited in place: the new value is handed to EditValueChanged with the
// cell, and the pivot is drawn again from the records.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.PivotGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraPivotGrid
{
    public class PivotGridControl : DataGridView
    {
        private object dataSource;
        private PivotCellEventArgs[,] hucreler = new PivotCellEventArgs[0, 0];
        private int satirKolon;
        private bool ciziliyor;
        private bool kirli;
        private bool bekliyor;

        public PivotGridControl()
        {
            Fields = new PivotGridFieldCollection();
            OptionsSelection = new PivotGridOptionsSelection(this);
            Cells = new PivotGridCells(this);
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            RowHeadersVisible = false;
            CellEndEdit += hucreBitti;
            CurrentCellChanged += (s, e) =>
            {
                if (!ciziliyor && CurrentCell != null && CurrentCell.ColumnIndex >= satirKolon)
                    OdakHucre = new Point(CurrentCell.ColumnIndex - satirKolon, CurrentCell.RowIndex);
            };
        }

        public new object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                Degisti();
            }
        }

        public PivotGridFieldCollection Fields { get; }

        public PivotGridOptionsView OptionsView { get; } = new PivotGridOptionsView();

        public PivotGridOptionsSelection OptionsSelection { get; }

        public PivotGridCells Cells { get; }

        public event EditValueChangedEventHandler EditValueChanged;

        public event EventHandler<PivotCellValueEventArgs> CustomCellValue;

        internal Point OdakHucre { get; set; }

        // A field a public property of the records' type, all in the filter area.
        public void RetrieveFields()
        {
            Fields.Clear();
            Type tip = kayitTipi();
            if (tip == null)
                return;
            foreach (var p in tip.GetProperties())
                Fields.Add(new PivotGridField(this, p.Name, Fields.Count));
            Degisti();
        }

        public void BestFit()
        {
            AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
        }

        public PivotGridHitInfo CalcHitInfo(Point p)
        {
            HitTestInfo h = HitTest(p.X, p.Y);
            if (h.Type == DataGridViewHitTestType.Cell && h.ColumnIndex >= satirKolon)
                return new PivotGridHitInfo(PivotGridHitTest.Cell, Hucre(h.ColumnIndex - satirKolon, h.RowIndex));
            if (h.Type == DataGridViewHitTestType.Cell || h.Type == DataGridViewHitTestType.ColumnHeader)
                return new PivotGridHitInfo(PivotGridHitTest.Value, null);
            return new PivotGridHitInfo(PivotGridHitTest.None, null);
        }

        internal PivotCellEventArgs Hucre(int kolon, int satir)
        {
            return kolon >= 0 && satir >= 0 && kolon < hucreler.GetLength(1) && satir < hucreler.GetLength(0) ? hucreler[satir, kolon] : null;
        }

        private Type kayitTipi()
        {
            if (dataSource == null)
                return null;
            Type t = dataSource.GetType();
            return t.IsArray ? t.GetElementType()
                : t.GetInterfaces().Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>)).Select(i => i.GetGenericArguments()[0]).FirstOrDefault();
        }

        private PivotGridField[] alan(PivotArea area)
        {
            return Fields.Where(f => f.Visible && f.Area == area).OrderBy(f => f.AreaIndex).ToArray();
        }

        private static object[] anahtar(object kayit, PivotGridField[] alanlar)
        {
            return alanlar.Select(f => f.Deger(kayit)).ToArray();
        }

        private static int karsilastir(object[] a, object[] b)
        {
            for (int i = 0; i < a.Length; i++)
            {
                int c = Comparer.Default.Compare(a[i], b[i]);
                if (c != 0)
                    return c;
            }
            return 0;
        }

        private static List<object[]> anahtarlar(List<object> kayitlar, PivotGridField[] alanlar)
        {
            List<object[]> liste = new List<object[]>();
            foreach (object k in kayitlar)
            {
                object[] a = anahtar(k, alanlar);
                if (!liste.Any(x => x.SequenceEqual(a)))
                    liste.Add(a);
            }
            liste.Sort(karsilastir);
            return liste;
        }

        private static object ozet(PivotGridField f, List<object> kayitlar)
        {
            var degerler = kayitlar.Select(f.Deger).Where(d => d != null).ToList();
            if (f.SummaryType == PivotSummaryType.Count)
                return kayitlar.Count;
            if (degerler.Count == 0)
                return null;
            switch (f.SummaryType)
            {
                case PivotSummaryType.Max: return degerler.Max();
                case PivotSummaryType.Min: return degerler.Min();
                case PivotSummaryType.Average: return degerler.Average(d => Convert.ToDecimal(d));
                default: return degerler.All(d => d is IConvertible && !(d is string) && !(d is DateTime)) ? degerler.Sum(d => Convert.ToDecimal(d)) : degerler.First();
            }
        }

        // A change of the data or the fields draws the pivot once the changes in hand are done: on
        // the form's next turn, or when its window is made.
        internal void Degisti()
        {
            if (!IsHandleCreated)
            {
                kirli = true;
                return;
            }
            if (bekliyor)
                return;
            bekliyor = true;
            BeginInvoke((Action)(() =>
            {
                bekliyor = false;
                if (kirli)
                    RefreshData();
            }));
            kirli = true;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (kirli)
                RefreshData();
        }

        // Draws the pivot again from the records.
        public void RefreshData()
        {
            if (ciziliyor)
                return;
            kirli = false;
            ciziliyor = true;
            try
            {
                Rows.Clear();
                Columns.Clear();
                PivotGridField[] satirAlan = alan(PivotArea.RowArea), kolonAlan = alan(PivotArea.ColumnArea), veriAlan = alan(PivotArea.DataArea);
                List<object> kayitlar = (dataSource as IEnumerable)?.Cast<object>()
                    .Where(k => Fields.Where(f => f.Filtreli).All(f => f.FilterValues.Gosterir(f.Deger(k)))).ToList() ?? new List<object>();
                List<object[]> satirlar = anahtarlar(kayitlar, satirAlan), kolonlar = anahtarlar(kayitlar, kolonAlan);
                satirKolon = satirAlan.Length;
                foreach (PivotGridField f in satirAlan)
                    Columns.Add(new DataGridViewTextBoxColumn { HeaderText = f.Caption, ReadOnly = true, SortMode = DataGridViewColumnSortMode.NotSortable });
                foreach (object[] k in kolonlar)
                    foreach (PivotGridField f in veriAlan)
                        Columns.Add(new DataGridViewTextBoxColumn
                        {
                            HeaderText = string.Join(" / ", k.Select(v => Convert.ToString(v)).Concat(new[] { f.Caption }).Where(s => s != "")),
                            ReadOnly = f.FieldEdit == null, SortMode = DataGridViewColumnSortMode.NotSortable
                        });
                if (Columns.Count == 0)
                    satirlar.Clear();
                hucreler = new PivotCellEventArgs[satirlar.Count, kolonlar.Count * veriAlan.Length];
                for (int r = 0; r < satirlar.Count; r++)
                {
                    object[] satir = new object[Columns.Count];
                    Array.Copy(satirlar[r], satir, satirKolon);
                    List<object> satirKayit = kayitlar.Where(k => anahtar(k, satirAlan).SequenceEqual(satirlar[r])).ToList();
                    for (int c = 0; c < kolonlar.Count; c++)
                    {
                        List<object> hucreKayit = satirKayit.Where(k => anahtar(k, kolonAlan).SequenceEqual(kolonlar[c])).ToList();
                        for (int d = 0; d < veriAlan.Length; d++)
                        {
                            int kolon = c * veriAlan.Length + d;
                            var h = new PivotCellValueEventArgs(new PivotCellEventArgs(veriAlan[d], satirAlan, satirlar[r], kolonAlan, kolonlar[c], hucreKayit, kolon, r))
                            { Value = ozet(veriAlan[d], hucreKayit) };
                            CustomCellValue?.Invoke(this, h);
                            h.DisplayText = veriAlan[d].CellFormat.GetDisplayText(h.Value);
                            hucreler[r, kolon] = h;
                            satir[satirKolon + kolon] = h.DisplayText;
                        }
                    }
                    Rows.Add(satir);
                }
            }
            finally
            {
                ciziliyor = false;
            }
        }

        // The typed text is read as the editor's value (a date or a number); the cell's handler
        // saves it, and the pivot is drawn again once the grid has left the edit.
        private void hucreBitti(object sender, DataGridViewCellEventArgs e)
        {
            PivotCellEventArgs h = Hucre(e.ColumnIndex - satirKolon, e.RowIndex);
            if (h == null || h.DataField.FieldEdit == null)
                return;
            string metin = Convert.ToString(this[e.ColumnIndex, e.RowIndex].Value);
            if (metin == h.DisplayText)
                return;
            object yeni;
            try
            {
                if (h.DataField.FieldEdit is RepositoryItemDateEdit)
                    yeni = DateTime.TryParseExact(metin, h.DataField.CellFormat.FormatString ?? "", CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime t) ? t : DateTime.Parse(metin);
                else
                    yeni = decimal.Parse(metin);
            }
            catch (FormatException)
            {
                this[e.ColumnIndex, e.RowIndex].Value = h.DisplayText;
                return;
            }
            EditValueChanged?.Invoke(this, new EditValueChangedEventArgs(h, new BaseEdit(h.DataField.FieldEdit, yeni)));
            if (IsHandleCreated)
                BeginInvoke((Action)RefreshData);
            else
                RefreshData();
        }
    }
}
