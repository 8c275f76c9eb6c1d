// Stands in for DevExpress WinForms: EditorRow, a vertical grid row that edits one property.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class EditorRow : BaseRow
    {
        internal EditorRow(VGridControl grid, PropertyDescriptor property, DataGridViewRow gridRow)
            : base(grid, property, gridRow)
        {
        }
    }
}
