// Stands in for DevExpress: a workbook's sheets, by 0-based index.
using ClosedXML.Excel;

namespace DevExpress.Spreadsheet
{
    public class WorksheetCollection
    {
        private readonly IWorkbook workbook;
        private readonly XLWorkbook xl;

        internal WorksheetCollection(IWorkbook workbook, XLWorkbook xl)
        {
            this.workbook = workbook;
            this.xl = xl;
        }

        public Worksheet this[int index] => new Worksheet(workbook, xl.Worksheet(index + 1));
    }
}
