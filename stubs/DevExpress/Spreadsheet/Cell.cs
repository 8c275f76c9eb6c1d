// Stands in for DevExpress: a sheet cell; SetValue writes text, a number or a date, and null
// empties it.
using System;
using ClosedXML.Excel;

namespace DevExpress.Spreadsheet
{
    public class Cell
    {
        private readonly IXLCell cell;

        internal Cell(IXLCell cell)
        {
            this.cell = cell;
        }

        public void SetValue(object value)
        {
            if (value == null)
                cell.Clear(XLClearOptions.Contents);
            else if (value is string s)
                cell.Value = s;
            else if (value is DateTime d)
                cell.Value = d;
            else
                cell.Value = Convert.ToDouble(value);
        }
    }
}
