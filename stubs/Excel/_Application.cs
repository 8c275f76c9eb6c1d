// Stands in for Microsoft Office Excel interop (a host program): _Application, the running Excel.
namespace Microsoft.Office.Interop.Excel
{
    public interface _Application
    {
        Workbooks Workbooks { get; }
        bool Visible { get; set; }
        bool ScreenUpdating { get; set; }
        bool DisplayAlerts { get; set; }
        void Quit();
    }
}
