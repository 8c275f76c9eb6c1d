// Stands in for Microsoft.Office.Interop.Excel: XlCellType, the kind of cells SpecialCells finds.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlCellType
    {
        xlCellTypeLastCell = 11
    }
}
