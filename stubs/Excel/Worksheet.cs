// Stands in for Microsoft Office Excel interop (a host program): Worksheet, on a ClosedXML
// IXLWorksheet. Cells, Columns and Rows are ranges over the whole sheet, indexed from 1.
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public class Worksheet : _Worksheet
    {
        internal readonly IXLWorksheet ws;

        internal Worksheet(IXLWorksheet ws)
        {
            this.ws = ws;
        }

        public string Name
        {
            get { return ws.Name; }
            set { ws.Name = value; }
        }

        public Microsoft.Office.Interop.Excel.Range Cells => new Microsoft.Office.Interop.Excel.Range(ws, 1, 1, XLHelper.MaxRowNumber, XLHelper.MaxColumnNumber, Microsoft.Office.Interop.Excel.Range.Tur.Hucre);
        public Microsoft.Office.Interop.Excel.Range Columns => new Microsoft.Office.Interop.Excel.Range(ws, 1, 1, XLHelper.MaxRowNumber, XLHelper.MaxColumnNumber, Microsoft.Office.Interop.Excel.Range.Tur.Kolon);
        public Microsoft.Office.Interop.Excel.Range Rows => new Microsoft.Office.Interop.Excel.Range(ws, 1, 1, XLHelper.MaxRowNumber, XLHelper.MaxColumnNumber, Microsoft.Office.Interop.Excel.Range.Tur.Satir);

        // Range["A1"] or Range["A1", "E12"] (or Range[cell1, cell2]).
        public RangeIndexer Range => new RangeIndexer(this);

        public Microsoft.Office.Interop.Excel.Range get_Range(object Cell1, object Cell2 = null)
        {
            Microsoft.Office.Interop.Excel.Range r1 = Cell1 as Microsoft.Office.Interop.Excel.Range ?? Microsoft.Office.Interop.Excel.Range.Adres(ws, (string)Cell1);
            if (Cell2 == null || Cell2 == System.Type.Missing)
                return r1;
            Microsoft.Office.Interop.Excel.Range r2 = Cell2 as Microsoft.Office.Interop.Excel.Range ?? Microsoft.Office.Interop.Excel.Range.Adres(ws, (string)Cell2);
            return new Microsoft.Office.Interop.Excel.Range(ws,
                System.Math.Min(r1.satir1, r2.satir1), System.Math.Min(r1.kolon1, r2.kolon1),
                System.Math.Max(r1.satir2, r2.satir2), System.Math.Max(r1.kolon2, r2.kolon2),
                Microsoft.Office.Interop.Excel.Range.Tur.Hucre);
        }
    }
}
