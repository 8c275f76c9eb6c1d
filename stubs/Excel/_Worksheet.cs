// Stands in for Microsoft Office Excel interop (a host program): _Worksheet.
namespace Microsoft.Office.Interop.Excel
{
    public interface _Worksheet
    {
        string Name { get; set; }
        Range Cells { get; }
        Range Columns { get; }
        Range Rows { get; }
        RangeIndexer Range { get; }
        Range get_Range(object Cell1, object Cell2 = null);
    }
}
