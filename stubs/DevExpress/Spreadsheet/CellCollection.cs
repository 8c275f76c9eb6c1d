// Stands in for DevExpress: a sheet's cells, by 0-based row and column.
using ClosedXML.Excel;

namespace DevExpress.Spreadsheet
{
    public class CellCollection
    {
        private readonly IXLWorksheet ws;

        internal CellCollection(IXLWorksheet ws)
        {
            this.ws = ws;
        }

        public Cell this[int row, int column] => new Cell(ws.Cell(row + 1, column + 1));
    }
}
