// Stands in for DevExpress WinForms: PivotCellValueEventArgs, a data cell whose Value a handler of
// CustomCellValue may replace.
namespace DevExpress.XtraPivotGrid
{
    public class PivotCellValueEventArgs : PivotCellEventArgs
    {
        internal PivotCellValueEventArgs(PivotCellEventArgs cell) : base(cell)
        {
        }

        public new object Value
        {
            get { return base.Value; }
            set { base.Value = value; }
        }
    }
}
