// Stands in for DevExpress WinForms: FormatInfo, the text a value is shown as: FormatString as a
// .NET format ("dd.MM.yyyy") unless FormatType is None.
using System;

namespace DevExpress.Utils
{
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }

        public string FormatString { get; set; }

        public string GetDisplayText(object value)
        {
            if (value == null)
                return "";
            if (FormatType == FormatType.None || string.IsNullOrEmpty(FormatString) || !(value is IFormattable f))
                return Convert.ToString(value);
            return f.ToString(FormatString, null);
        }
    }
}
