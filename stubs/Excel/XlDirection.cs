// Stands in for Microsoft Office Excel interop (a host program): XlDirection, the values Excel gives them.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlDirection
    {
        xlDown = -4121,
        xlToLeft = -4159,
        xlToRight = -4161,
        xlUp = -4162
    }
}
