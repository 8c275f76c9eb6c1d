/*
 * Supplies the cancelled detail lines to a generic definition window through ITanimIslemleri. init
 * must run first to hand over the binding source and grid view; fillBinding and refresh then bind
 * the list and set the columns. Insert and delete are switched off, and every other operation does
 * nothing.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CalmeVel.EltevanServiceReferenceCL;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraVerticalGrid;
using ZalveRel.Moduller.GenelTanimFormu;

namespace ZalveRel.Moduller.MDagitim.MVC.Model
{
    // The lines taken out of a distribution, with their product's names and codes and both stores, as
    // a read-only list in the definition window.
    public class DagitimIptalGrid : ITanimIslemleri
    {
        private readonly List<DST_DETAIL_S> iptaller;
        private BindingSource bs;
        private GridView gv;

        public DagitimIptalGrid(List<DST_DETAIL_S> iptaller)
        {
            this.iptaller = iptaller;
        }

        public void init(BindingSource bs, GridView gv)
        {
            this.bs = bs;
            this.gv = gv;
        }

        public void fillBinding()
        {
            // refresh comes back here, so it only rebinds the list given to the constructor and
            // fetches nothing new.
            bs.DataSource = iptaller;
            gridColSettings();
        }

        public void gridColSettings()
        {
            for (int i = 0; i < gv.Columns.Count; i++)
            {
                string alan = gv.Columns[i].FieldName;
                // Keeps only DEL_QTY, DEL_REASON, BRAND and any field ending in _NAME or _CODE, so
                // PRODUCT_CODE shows and PRODUCT_ID is hidden; no column can be edited.
                gv.Columns[i].Visible = alan == "DEL_QTY" || alan == "DEL_REASON" || alan.EndsWith("_NAME") || alan.EndsWith("_CODE") || alan == "BRAND";
                gv.Columns[i].OptionsColumn.AllowEdit = false;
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
            return "DAĞITIM İPTALLERİ";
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
