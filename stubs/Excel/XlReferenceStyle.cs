// Stands in for Microsoft Office Excel interop (a host program): XlReferenceStyle.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlReferenceStyle
    {
        xlA1 = 1,
        xlR1C1 = -4150
    }
}
