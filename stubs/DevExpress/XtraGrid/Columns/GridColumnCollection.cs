// Stands in for DevExpress WinForms: GridColumnCollection, a view's columns by field name (null
// for a name no column has).
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>
    /// Wraps the grid's own columns. A field name also matches a column's Name when the column has
    /// no DataPropertyName. Each DataGridView column gets one GridColumn, made on first use and
    /// reused after.
    /// </summary>
    public class GridColumnCollection : IEnumerable
    {
        private readonly GridView view;
        private readonly Dictionary<DataGridViewColumn, GridColumn> kolonlar = new Dictionary<DataGridViewColumn, GridColumn>();

        public GridColumnCollection(GridView view)
        {
            this.view = view;
        }

        public int Count => view.GridControl.Columns.Count;

        public GridColumn this[string fieldName]
        {
            get
            {
                foreach (DataGridViewColumn c in view.GridControl.Columns)
                    if (c.DataPropertyName == fieldName || (c.DataPropertyName == "" && c.Name == fieldName))
                        return this[c];
                return null;
            }
        }

        public GridColumn this[int index] => this[view.GridControl.Columns[index]];

        private GridColumn this[DataGridViewColumn c]
        {
            get
            {
                foreach (var k in kolonlar)
                    if (k.Value.Column == c)
                        return k.Value;
                GridColumn col = new GridColumn(view.GridControl, c);
                kolonlar[c] = col;
                return col;
            }
        }

        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
}
