// Stands in for Microsoft Office Excel interop (a host program): _Workbook.
namespace Microsoft.Office.Interop.Excel
{
    public interface _Workbook
    {
        Worksheet ActiveSheet { get; }
        Sheets Worksheets { get; }
        void SaveAs(object Filename = null, object FileFormat = null, object Password = null, object WriteResPassword = null,
            object ReadOnlyRecommended = null, object CreateBackup = null, XlSaveAsAccessMode AccessMode = XlSaveAsAccessMode.xlNoChange,
            object ConflictResolution = null, object AddToMru = null, object TextCodepage = null, object TextVisualLayout = null,
            object Local = null);
        void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null);
    }
}
