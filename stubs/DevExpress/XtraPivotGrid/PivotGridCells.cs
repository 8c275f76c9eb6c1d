// Stands in for DevExpress WinForms: the data cells of a PivotGridControl, by data column (after the
// row headers) and row.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraPivotGrid
{
    public class PivotGridCells
    {
        private readonly PivotGridControl pg;

        internal PivotGridCells(PivotGridControl pg)
        {
            this.pg = pg;
        }

        public int RowCount => pg.Rows.Count;

        public PivotCellEventArgs GetCellInfo(int columnIndex, int rowIndex) => new PivotCellEventArgs(pg[pg.SatirAlanSayisi + columnIndex, rowIndex]);
    }
}
