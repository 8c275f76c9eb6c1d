// Stands in for Microsoft Office Excel interop (a host program): Range, a block of cells of a
// ClosedXML worksheet. Cells[r, c] is a cell (setting it sets the cell's value), Columns["A"] or
// Columns[1] a column, Rows[1] a row; Value2 reads the block as a 1-based object[,] of raw values
// (numbers as double, text as string, empty as null); End moves as Ctrl+arrow does; Address names
// the block ("A1:E12").
using System;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public class Range
    {
        internal enum Tur { Hucre, Kolon, Satir }

        internal readonly IXLWorksheet ws;
        internal readonly int satir1, kolon1, satir2, kolon2;
        private readonly Tur tur;

        internal Range(IXLWorksheet ws, int satir1, int kolon1, int satir2, int kolon2, Tur tur)
        {
            this.ws = ws;
            this.satir1 = satir1;
            this.kolon1 = kolon1;
            this.satir2 = satir2;
            this.kolon2 = kolon2;
            this.tur = tur;
        }

        internal static Range Adres(IXLWorksheet ws, string adres)
        {
            string[] uclar = adres.Replace("$", "").Split(':');
            IXLAddress a = ws.Cell(uclar[0]).Address;
            IXLAddress b = uclar.Length > 1 ? ws.Cell(uclar[1]).Address : a;
            return new Range(ws, a.RowNumber, a.ColumnNumber, b.RowNumber, b.ColumnNumber, Tur.Hucre);
        }

        private static int kolonNo(object kolon)
        {
            return kolon is string harf ? XLHelper.GetColumnNumberFromLetter(harf) : Convert.ToInt32(kolon);
        }

        public dynamic this[object RowIndex, object ColumnIndex = null]
        {
            get
            {
                switch (tur)
                {
                    case Tur.Kolon:
                        int k = kolon1 + kolonNo(RowIndex) - 1;
                        return new Range(ws, satir1, k, satir2, k, Tur.Hucre);
                    case Tur.Satir:
                        int s = satir1 + Convert.ToInt32(RowIndex) - 1;
                        return new Range(ws, s, kolon1, s, kolon2, Tur.Hucre);
                    default:
                        int r = satir1 + Convert.ToInt32(RowIndex) - 1;
                        int c = kolon1 + (ColumnIndex == null ? 1 : kolonNo(ColumnIndex)) - 1;
                        return new Range(ws, r, c, r, c, Tur.Hucre);
                }
            }
            set { ((Range)this[RowIndex, ColumnIndex]).Value2 = value; }
        }

        private IXLRange xlRange => ws.Range(satir1, kolon1, satir2, kolon2);

        public object NumberFormat
        {
            get { return ws.Cell(satir1, kolon1).Style.NumberFormat.Format; }
            set { xlRange.Style.NumberFormat.Format = Convert.ToString(value); }
        }

        private static object hamDeger(IXLCell cell)
        {
            XLCellValue v = cell.Value;
            switch (v.Type)
            {
                case XLDataType.Blank: return null;
                case XLDataType.Boolean: return v.GetBoolean();
                case XLDataType.Number: return v.GetNumber();
                case XLDataType.DateTime: return v.GetDateTime().ToOADate();
                case XLDataType.TimeSpan: return v.GetTimeSpan().TotalDays;
                default: return v.ToString();
            }
        }

        private static void yaz(IXLCell cell, object deger)
        {
            switch (deger)
            {
                case null: cell.Value = Blank.Value; break;
                case string s: cell.Value = s; break;
                case bool b: cell.Value = b; break;
                case DateTime d: cell.Value = d; break;
                case Range r: cell.Value = r.ws.Cell(r.satir1, r.kolon1).Value; break;
                default:
                    if (deger is IConvertible && !(deger is char))
                        cell.Value = Convert.ToDouble(deger);
                    else
                        cell.Value = deger.ToString();
                    break;
            }
        }

        // One cell: its raw value; more: a 1-based object[rows, columns].
        public dynamic Value2
        {
            get
            {
                if (satir1 == satir2 && kolon1 == kolon2)
                    return hamDeger(ws.Cell(satir1, kolon1));
                object[,] dizi = (object[,])Array.CreateInstance(typeof(object),
                    new[] { satir2 - satir1 + 1, kolon2 - kolon1 + 1 }, new[] { 1, 1 });
                for (int r = satir1; r <= satir2; r++)
                    for (int c = kolon1; c <= kolon2; c++)
                        dizi[r - satir1 + 1, c - kolon1 + 1] = hamDeger(ws.Cell(r, c));
                return dizi;
            }
            set
            {
                for (int r = satir1; r <= satir2; r++)
                    for (int c = kolon1; c <= kolon2; c++)
                        yaz(ws.Cell(r, c), value is object[,] dizi ? dizi[r - satir1 + dizi.GetLowerBound(0), c - kolon1 + dizi.GetLowerBound(1)] : (object)value);
            }
        }

        public dynamic Value
        {
            get { return Value2; }
            set { Value2 = value; }
        }

        private bool dolu(int r, int c)
        {
            return !ws.Cell(r, c).IsEmpty();
        }

        // As Ctrl+arrow from the block's first cell: to the end of the filled run, or to the next
        // filled cell, or to the sheet's edge.
        public Range get_End(XlDirection Direction)
        {
            int r = satir1, c = kolon1;
            int dr = 0, dc = 0;
            switch (Direction)
            {
                case XlDirection.xlDown: dr = 1; break;
                case XlDirection.xlUp: dr = -1; break;
                case XlDirection.xlToRight: dc = 1; break;
                case XlDirection.xlToLeft: dc = -1; break;
            }
            Func<int, int, bool> icinde = (x, y) => x >= 1 && y >= 1 && x <= XLHelper.MaxRowNumber && y <= XLHelper.MaxColumnNumber;
            if (!icinde(r + dr, c + dc))
                return new Range(ws, r, c, r, c, Tur.Hucre);
            if (dolu(r, c) && dolu(r + dr, c + dc))
            {
                while (icinde(r + dr, c + dc) && dolu(r + dr, c + dc)) { r += dr; c += dc; }
            }
            else
            {
                IXLCell son = ws.LastCellUsed();
                int sonSatir = son == null ? 0 : son.Address.RowNumber, sonKolon = son == null ? 0 : ws.LastColumnUsed().ColumnNumber();
                do { r += dr; c += dc; }
                while (icinde(r + dr, c + dc) && !dolu(r, c) && (dr <= 0 || r <= sonSatir) && (dc <= 0 || c <= sonKolon));
                if (!dolu(r, c))
                {
                    if (dr > 0) r = XLHelper.MaxRowNumber;
                    if (dc > 0) c = XLHelper.MaxColumnNumber;
                    if (dr < 0) r = 1;
                    if (dc < 0) c = 1;
                }
            }
            return new Range(ws, r, c, r, c, Tur.Hucre);
        }

        public EndIndexer End => new EndIndexer(this);

        public string get_Address(object RowAbsolute = null, object ColumnAbsolute = null, XlReferenceStyle ReferenceStyle = XlReferenceStyle.xlA1, object External = null, object RelativeTo = null)
        {
            bool sa = !(RowAbsolute is bool b1) || b1, ka = !(ColumnAbsolute is bool b2) || b2;
            Func<int, int, string> ad = (r, c) => (ka ? "$" : "") + XLHelper.GetColumnLetterFromNumber(c) + (sa ? "$" : "") + r;
            string a = ad(satir1, kolon1);
            return satir1 == satir2 && kolon1 == kolon2 ? a : a + ":" + ad(satir2, kolon2);
        }

        public AddressIndexer Address => new AddressIndexer(this);

        public class EndIndexer
        {
            private readonly Range r;
            internal EndIndexer(Range r) { this.r = r; }
            public Range this[XlDirection Direction] => r.get_End(Direction);
        }

        public class AddressIndexer
        {
            private readonly Range r;
            internal AddressIndexer(Range r) { this.r = r; }
            public string this[object RowAbsolute = null, object ColumnAbsolute = null, XlReferenceStyle ReferenceStyle = XlReferenceStyle.xlA1] => r.get_Address(RowAbsolute, ColumnAbsolute, ReferenceStyle);
        }
    }
}
