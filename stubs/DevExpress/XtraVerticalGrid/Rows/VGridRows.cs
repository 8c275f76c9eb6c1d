// Stands in for DevExpress WinForms: VGridRows, a vertical grid's rows by name ("row" and the
// property's name; null for a name no row has) or position.
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class VGridRows
    {
        internal readonly List<BaseRow> liste = new List<BaseRow>();

        public int Count => liste.Count;

        public BaseRow this[string name] => liste.FirstOrDefault(r => r.Name == name);

        public BaseRow this[int index] => liste.OrderBy(r => r.Index).ElementAt(index);
    }
}
