// Stands in for DevExpress WinForms: PivotCellEditEventArgs, the pivot cell whose editor is shown.
using System.Collections.Generic;

namespace DevExpress.XtraPivotGrid
{
    public class PivotCellEditEventArgs : PivotCellEventArgs
    {
        internal PivotCellEditEventArgs(PivotCellEventArgs hucre, List<object> kayitlar)
            : base(hucre.DataField, hucre.Value, hucre.RowValueType, hucre.ColumnValueType, kayitlar)
        {
        }
    }
}
