// Stands in for Microsoft Office Excel interop (a host program): XlSaveAsAccessMode.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1,
        xlShared = 2,
        xlExclusive = 3
    }
}
