// Stands in for DevExpress WinForms: the data cells of a PivotGridControl, by data column (after the
// row headers) and row.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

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

        // The grid's current cell, as a data cell (X the data column, Y the row).
        public Point FocusedCell
        {
            get { return pg.CurrentCell == null ? Point.Empty : new Point(pg.CurrentCell.ColumnIndex - pg.SatirAlanSayisi, pg.CurrentCell.RowIndex); }
            set { pg.CurrentCell = pg[pg.SatirAlanSayisi + value.X, value.Y]; }
        }

        public PivotCellEventArgs GetFocusedCellInfo() => GetCellInfo(FocusedCell.X, FocusedCell.Y);
    }
}
