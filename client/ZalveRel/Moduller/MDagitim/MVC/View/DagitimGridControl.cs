/*
 * Puts two DevExpress grids into the form's source panel and distribution panel, and fills them
 * from the controller model's two binding sources. It also shows the ID of the current
 * distribution record as the form's caption. The constructor docks the grids, BindToDataGrids then
 * supplies their data and hooks the position event, and the refresh override does nothing.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using ZalveRel.Moduller.MDagitim.MVC.Model;
using ZalveRel.Moduller.MDagitim.MVC.View.DstPivodGrid;
using CalmeVel.EltevanServiceReferenceCL;
using System;
using System.Windows.Forms;

namespace ZalveRel.Moduller.MDagitim.MVC.View
{
    public class DagitimGridControl : DagitimGridBase
    {
        RepositoryItemSpinEdit spinEdit = new RepositoryItemSpinEdit();

        /// <summary>
        /// Sits in frm.panelKaynak and shows bs_kaynaklar once BindToDataGrids has run.
        /// </summary>
        GridControl gridKaynak = new GridControl();
        public GridControl gridDagitim = new GridControl();
        public DagitimGridControl(FrmDagitim frm)
            : base(frm)
        {

            #region Gridleri FormPanellerine Ekliyorum.
            frm.panelKaynak.Controls.Add(gridKaynak);
            gridKaynak.Dock = DockStyle.Fill;

            frm.panelDagitim.Controls.Add(gridDagitim);
            gridDagitim.Dock = DockStyle.Fill;
            #endregion
        }


        public override void BindToDataGrids()
        {
            #region Bindingside Aktarıyoruz.
            // The grids follow the binding sources, so the grid's selected row and the source's
            // Position move together.
            gridKaynak.DataSource = frm._controller._model1.bs_kaynaklar;
            gridDagitim.DataSource = frm._controller._model1.bs_dagitimlar;

            #endregion
            // Each call adds one more subscription, so calling this again runs the handler once
            // per call.
            frm._controller._model1.bs_dagitimlar.PositionChanged += bs_dagitimlar_PositionChanged;
        }

        private void bs_dagitimlar_PositionChanged(object sender, EventArgs e)
        {
            // Current is null on an empty list, which the check covers; a non-Dagitim item would
            // throw InvalidCastException here.
            Dagitim dagitim = (Dagitim)frm._controller._model1.bs_dagitimlar.Current;
            if (dagitim != null)
                frm.Text = dagitim.ID.ToString();
        }

        /// <summary>
        /// No grid view is given this handler, so it never runs.
        /// </summary>
        private void gv_kaynak_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            Console.Beep();
        }

        /// <summary>
        /// Empty, so a refresh through this view changes nothing.
        /// </summary>
        public override void BindToDataGridsRefresh()
        {

        }
    }
}
