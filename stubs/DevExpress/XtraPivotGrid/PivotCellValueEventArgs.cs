// Stands in for DevExpress WinForms: PivotCellValueEventArgs, a data cell whose Value a handler of
// CustomCellValue may replace.
using System.Windows.Forms;

namespace DevExpress.XtraPivotGrid
{
    public class PivotCellValueEventArgs : PivotCellEventArgs
    {
        internal PivotCellValueEventArgs(DataGridViewCell hucre) : base(hucre)
        {
        }

        public new object Value
        {
            get { return base.Value; }
            set { base.Value = value; }
        }
    }
}
