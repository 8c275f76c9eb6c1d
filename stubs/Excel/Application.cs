// Stands in for Microsoft Office Excel interop (a host program): Application. No Excel runs; its
// workbooks are .xlsx files read and written through ClosedXML. Quit closes the open workbooks.
namespace Microsoft.Office.Interop.Excel
{
    public class Application : _Application
    {
        public Application()
        {
            Workbooks = new Workbooks();
        }

        public Workbooks Workbooks { get; }
        public bool Visible { get; set; }
        public bool ScreenUpdating { get; set; }
        public bool DisplayAlerts { get; set; }

        public void Quit()
        {
            Workbooks.CloseAll();
        }
    }
}
