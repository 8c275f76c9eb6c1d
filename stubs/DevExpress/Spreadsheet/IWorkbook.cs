// Stands in for DevExpress: IWorkbook, a spreadsheet document.
namespace DevExpress.Spreadsheet
{
    public interface IWorkbook
    {
        WorksheetCollection Worksheets { get; }
        void SaveDocument(string fileName);
    }
}
