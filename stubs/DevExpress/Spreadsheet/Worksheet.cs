// Stands in for DevExpress: a sheet; Columns and Cells take 0-based indexes.
using ClosedXML.Excel;

namespace DevExpress.Spreadsheet
{
    public class Worksheet
    {
        private readonly IXLWorksheet ws;

        internal Worksheet(IWorkbook workbook, IXLWorksheet ws)
        {
            Workbook = workbook;
            this.ws = ws;
        }

        public IWorkbook Workbook { get; }
        public ColumnCollection Columns => new ColumnCollection(ws);
        public CellCollection Cells => new CellCollection(ws);
    }
}
