// Stands in for Microsoft Office Excel interop (a host program): Workbook, on a ClosedXML XLWorkbook.
// SaveAs writes the .xlsx file; Close lets the workbook go without saving.
namespace Microsoft.Office.Interop.Excel
{
    public class Workbook : _Workbook
    {
        internal readonly ClosedXML.Excel.XLWorkbook xl;

        internal Workbook(ClosedXML.Excel.XLWorkbook xl)
        {
            this.xl = xl;
            Worksheets = new Sheets(this);
        }

        public Sheets Worksheets { get; }

        // The first sheet, as a new or just opened workbook has it.
        public Worksheet ActiveSheet => Worksheets[1];

        public void SaveAs(object Filename = null, object FileFormat = null, object Password = null, object WriteResPassword = null,
            object ReadOnlyRecommended = null, object CreateBackup = null, XlSaveAsAccessMode AccessMode = XlSaveAsAccessMode.xlNoChange,
            object ConflictResolution = null, object AddToMru = null, object TextCodepage = null, object TextVisualLayout = null,
            object Local = null)
        {
            xl.SaveAs((string)Filename);
        }

        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            xl.Dispose();
        }
    }
}
