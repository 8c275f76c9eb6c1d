// Stands in for DevExpress: a sheet column; NumberFormat is its cells' number format.
using ClosedXML.Excel;

namespace DevExpress.Spreadsheet
{
    public class Column
    {
        private readonly IXLColumn column;

        internal Column(IXLColumn column)
        {
            this.column = column;
        }

        public string NumberFormat
        {
            get { return column.Style.NumberFormat.Format; }
            set { column.Style.NumberFormat.Format = value; }
        }
    }
}
