/*
 * Puts a grid and a pivot into the screen's panels in its constructor. BindToDataGrids must run
 * after the controller has loaded a model, since it reads _model1, and it rebuilds the pivot's
 * fields each time. A focus change passes the first record behind the current cell to the screen.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraPivotGrid;
using ZalveRel.Moduller.MDagitim.MVC.Model;
using ZalveRel.PeraPivot.Temp;

namespace ZalveRel.Moduller.MDagitim.MVC.View.DstPivodGrid
{
    // The distribution as a pivot: one row a source and target warehouse and product, the amount in
    // the data cells; the source products in a grid beside it. The cell in focus is shown in the
    // screen's status captions.
    public class DagitimPivotGridControl : DagitimGridBase
    {
        GridControl gridKaynak = new GridControl();
        public PivotGridControl pivotDagitim = new PivotGridControl();

        public DagitimPivotGridControl(FrmDagitim frm)
            : base(frm)
        {
            frm.panelKaynak.Controls.Add(gridKaynak);
            gridKaynak.Dock = DockStyle.Fill;
            frm.panelDagitim.Controls.Add(pivotDagitim);
            pivotDagitim.Dock = DockStyle.Fill;
            pivotDagitim.CurrentCellChanged += (s, e) => odakDegisti();
            pivotDagitim.EditValueChanged += PivotGridTanimEnt.secimDegisti;
        }

        public override void BindToDataGrids()
        {
            gridKaynak.DataSource = frm._controller._model1.bs_kaynaklar;
            pivotDagitim.Fields.Clear();
            // Every Dagitim property starts in the filter area, so a new property appears in the
            // pivot with no further change.
            foreach (var p in typeof(Dagitim).GetProperties())
                pivotDagitim.Fields.Add(new PivotGridField(p.Name, PivotArea.FilterArea));
            int i = 0;
            // AreaIndex 0, 1 and 2 nest the rows as source, then target, then product.
            foreach (string alan in new[] { "K_DEPO_ID", "H_DEPO_ID", "PRODUCT_ID" })
            {
                pivotDagitim.Fields[alan].Area = PivotArea.RowArea;
                pivotDagitim.Fields[alan].AreaIndex = i++;
            }
            pivotDagitim.Fields["MIKTAR"].Area = PivotArea.DataArea;
            pivotDagitim.Fields["SEC"].FieldEdit = new RepositoryItemCheckEdit();
            // The pivot holds the model's list itself, which RefreshData re-reads.
            pivotDagitim.DataSource = frm._controller._model1.getDagitimlar();
        }

        public override void BindToDataGridsRefresh()
        {
            pivotDagitim.RefreshData();
        }

        private void odakDegisti()
        {
            var hucre = pivotDagitim.CurrentCell;
            // The cell's Tag is read as its records; anything else, or an empty list, clears the
            // captions with zeros.
            var kayitlar = hucre?.Tag as List<object>;
            if (kayitlar == null || kayitlar.Count == 0)
            {
                frm.dagitimFocusedCellChanged(0, 0, 0, 0);
                return;
            }
            // Only the first record is used, so a cell summing several lines shows that line's
            // keys.
            var d = (Dagitim)kayitlar[0];
            frm.dagitimFocusedCellChanged(d.K_DEPO_ID, d.H_DEPO_ID, d.PRODUCT_ID, d.ASORTI_ID);
        }
    }
}
