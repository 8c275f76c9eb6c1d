// Stands in for DevExpress: a workbook over a ClosedXML workbook of one sheet, saved as .xlsx.
using ClosedXML.Excel;

namespace DevExpress.Spreadsheet
{
    public class Workbook : IWorkbook
    {
        private readonly XLWorkbook xl = new XLWorkbook();

        public Workbook()
        {
            xl.AddWorksheet("Sheet1");
            Worksheets = new WorksheetCollection(this, xl);
        }

        public WorksheetCollection Worksheets { get; }

        public void SaveDocument(string fileName)
        {
            xl.SaveAs(fileName);
        }
    }
}
