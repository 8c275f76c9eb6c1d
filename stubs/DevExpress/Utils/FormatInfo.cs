// Stands in for DevExpress WinForms: FormatInfo, the text a value is shown as: FormatString as a
// .NET format ("dd.MM.yyyy") unless FormatType is None.
namespace DevExpress.Utils
{
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }

        public string FormatString { get; set; }
    }
}
