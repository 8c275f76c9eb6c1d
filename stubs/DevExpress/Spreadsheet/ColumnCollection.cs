// Stands in for DevExpress: a sheet's columns, by 0-based index.
using ClosedXML.Excel;

namespace DevExpress.Spreadsheet
{
    public class ColumnCollection
    {
        private readonly IXLWorksheet ws;

        internal ColumnCollection(IXLWorksheet ws)
        {
            this.ws = ws;
        }

        public Column this[int index] => new Column(ws.Column(index + 1));
    }
}
