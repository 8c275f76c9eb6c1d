// Stands in for Microsoft Office Excel interop (a host program): Sheets, a workbook's worksheets,
// counted from 1 or found by name.
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public class Sheets
    {
        private readonly Workbook wb;

        internal Sheets(Workbook wb)
        {
            this.wb = wb;
        }

        public int Count => wb.xl.Worksheets.Count;

        [System.Runtime.CompilerServices.IndexerName("Sayfa")]
        public Worksheet this[object Index]
        {
            get
            {
                if (Index is string ad)
                    return new Worksheet(wb.xl.Worksheet(ad));
                return new Worksheet(wb.xl.Worksheet(System.Convert.ToInt32(Index)));
            }
        }

        public Worksheet Add()
        {
            return new Worksheet(wb.xl.Worksheets.Add("Sheet" + (Count + 1)));
        }

        public Worksheet get_Item(object Index)
        {
            return this[Index];
        }
    }
}
