// Stands in for Microsoft Office Excel interop (a host program): the indexed Range property of a
// worksheet (Range["A1"], Range["A1", "E12"]).
namespace Microsoft.Office.Interop.Excel
{
    public class RangeIndexer
    {
        private readonly Worksheet ws;

        internal RangeIndexer(Worksheet ws)
        {
            this.ws = ws;
        }

        public Range this[object Cell1, object Cell2 = null] => ws.get_Range(Cell1, Cell2);
    }
}
