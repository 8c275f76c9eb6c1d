/*
 * The host gives its binding source and grid view to init, then calls fillBinding. That asks the
 * general service for the sizes of masterId and then sets up the grid, and refresh runs the same
 * load again. setMenuItems turns off insert and delete, and the other menu actions are empty.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraVerticalGrid;
using ZalveRel.Moduller.GenelTanimFormu;
using ZalveRel.Moduller.Giris;

namespace ZalveRel.Moduller.Genel.TanimSiniflari
{
    /// <summary>
    /// The sizes of one assortment, which TanimAsortiMaster opens on a double click. The list is
    /// read only: sizes come in through the assortment import.
    /// </summary>
    public class TanimAsortiDetay : ITanimIslemleri
    {
        private readonly long masterId;
        private BindingSource bs;
        private GridView gv;
        private Kullanici kullanici = Kullanici.Instance;

        public TanimAsortiDetay(long masterId)
        {
            this.masterId = masterId;
        }

        public void init(BindingSource bs, GridView gv)
        {
            this.bs = bs;
            this.gv = gv;
        }

        public void fillBinding()
        {
            try
            {
                // A new service client is made for each load. A failed call is shown in a message
                // box and leaves the binding source's previous rows in place.
                bs.DataSource = kullanici.Servisler.getGenelClient().GetAsortiDetail(masterId);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "HATA", MessageBoxButtons.OK);
            }
            // This runs after a failed load too, so the column settings are still tried on
            // whatever the grid shows.
            gridColSettings();
        }

        public void gridColSettings()
        {
            // An exception here, such as from a name the grid has no column for, skips the
            // settings after it and is shown below.
            try
            {
                gv.Columns["ID"].Visible = false;
                gv.Columns["MASTER_ID"].Visible = false;
                gv.Columns["SIZE_ID"].Visible = false;
                for (int i = 0; i < gv.Columns.Count; i++)
                    gv.Columns[i].OptionsColumn.AllowEdit = false;
            }
            catch (Exception e)
            {
                MessageBox.Show("Alan tanımları hatalı" + e.Message);
            }
        }

        public void setMenuItems(BarButtonItem bInsert, BarButtonItem bDelete)
        {
            bInsert.Enabled = false;
            bDelete.Enabled = false;
        }

        public void refresh()
        {
            fillBinding();
        }

        public string getFormCaption()
        {
            return "MATERIAL ASORTI DETAY";
        }

        public void insert() { }
        public void updateButton() { }
        public void updateGrid() { }
        public void delete() { }
        public void import() { }
        public void export() { }
        public void report() { }
        public void destroy() { }
        public void vGridColSettings(VGridControl grid) { }
    }
}
