// Stands in for DevExpress WinForms: the find panel options of a GridView; the stand-in has no find
// panel, so they are kept only.
namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsFind
    {
        public string FindNullPrompt { get; set; }
        public bool SearchInPreview { get; set; }
    }
}
