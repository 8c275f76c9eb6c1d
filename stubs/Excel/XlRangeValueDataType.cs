// Stands in for Microsoft.Office.Interop.Excel: XlRangeValueDataType, the form get_Value reads
// values in.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlRangeValueDataType
    {
        xlRangeValueDefault = 10
    }
}
