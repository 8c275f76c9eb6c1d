// Stands in for DevExpress WinForms: FormatType, how FormatInfo.FormatString is applied.
namespace DevExpress.Utils
{
    public enum FormatType
    {
        None,
        Numeric,
        DateTime,
        Custom
    }
}
