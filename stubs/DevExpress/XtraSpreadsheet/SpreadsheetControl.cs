// Stands in for DevExpress WinForms: SpreadsheetControl, holding one workbook (a ClosedXML
// workbook with one sheet); the stand-in shows nothing of it.
using System.Windows.Forms;
using DevExpress.Spreadsheet;

namespace DevExpress.XtraSpreadsheet
{
    public class SpreadsheetControl : Control
    {
        private readonly Workbook workbook = new Workbook();

        public Worksheet ActiveWorksheet => workbook.Worksheets[0];
    }
}
