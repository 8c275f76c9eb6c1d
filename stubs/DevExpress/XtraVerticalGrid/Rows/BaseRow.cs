// Stands in for DevExpress WinForms: BaseRow, one row of a VGridControl (a DataGridView row with
// the caption and the value of one property of the bound object). Index moves the row; Visible
// shows or hides it.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class BaseRow
    {
        internal BaseRow(VGridControl grid, PropertyDescriptor property, DataGridViewRow gridRow)
        {
            Grid = grid;
            Property = property;
            GridRow = gridRow;
            Properties = new RowProperties(this);
        }

        internal VGridControl Grid { get; }
        internal PropertyDescriptor Property { get; }
        internal DataGridViewRow GridRow { get; }

        public string Name => "row" + Property.Name;

        public RowProperties Properties { get; }

        public bool Visible
        {
            get { return GridRow.Visible; }
            set
            {
                if (!value && Grid.CurrentCell != null && Grid.CurrentCell.RowIndex == GridRow.Index)
                    Grid.CurrentCell = null;
                GridRow.Visible = value;
            }
        }

        public int Index
        {
            get { return GridRow.Index; }
            set { Grid.SatirTasi(this, value); }
        }
    }
}
