/*
 * Reads a distribution's header and detail lines from the service in the constructor, maps each
 * line to a Dagitim, and totals those lines per source product. Both lists are fixed at
 * construction and bound to public binding sources, and the getters and lookups read only from
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CalmeVel.EltevanServiceReferenceCL;
using ZalveRel.Moduller.Giris;

namespace ZalveRel.Moduller.MDagitim.MVC.Model
{
    // A distribution as the screen shows it, read from the distribution service: its header, its lines
    // and the source warehouses' products, each list behind a binding source.
    public class DagitimModel
    {
        private readonly DagitimBaslik baslik;
        private readonly List<Dagitim> dagitimlar;
        private readonly List<DepoMaterialDurum> kaynaklar;
        public BindingSource bs_kaynaklar = new BindingSource();
        public BindingSource bs_dagitimlar = new BindingSource();

        public DagitimModel(long id)
        {
            var client = Kullanici.Instance.Servisler.getDagitimClient();
            DST_MASTER master = client.getDstMaster(id);
            // An id with no header throws, so no model is built for it.
            if (master == null)
                throw new Exception("Dağıtım bulunamadı: " + id);
            var tip = tipi(master.DST_METHOD);
            baslik = new DagitimBaslik { ID = master.ID, YONTEM = (short)master.DST_METHOD, DAGITIM_TIPI = (short)tip };
            // The label follows the derived type, and any type other than the two named ones reads
            // RPT.
            string tipAdi = tip == DagitimTipi.TOPLAMAP ? "Toparlama" : tip == DagitimTipi.ENVANTERDEN ? "Ilk Dağıtım" : "RPT";
            // Every line gets ASORTI_ID 1, and missing inventory and sales become 0; NET_MIKTAR is
            // the target's stock after the move, e.g. TARGET_INV 10 and QTY 5 give 15, a null
            // TARGET_INV and QTY 5 give 5.
            dagitimlar = client.getDstDetailList(id).Select(d => new Dagitim
            {
                ID = d.ID, MASTER_ID = d.MASTER_ID, K_DEPO_ID = d.SOURCE_WH_ID, H_DEPO_ID = d.TARGET_WH_ID, PRODUCT_ID = d.PRODUCT_ID,
                STYLE_ID = d.STYLE_ID, RENK_ID = d.COLOR_ID, SIZE_ID = d.SIZE_ID, MAINGROUP_ID = d.MAINGROUP_ID, ASORTI_ID = 1,
                MIKTAR = d.QTY, IHTIYAC_MIKTAR = d.TARGET_REQ, FAZLA_MIKTAR = d.SOURCE_EXC,
                KAYNAK_ENVANTER = d.SOURCE_INV ?? 0, KAYNAK_SATIS = d.SOURCE_SALES ?? 0, KAYNAK_RAF_OMRU = d.SOURCE_SHELF_LIFE, KAYNAK_TREND = d.SOURCE_TREND,
                BY_ENV_MIKTAR = d.TARGET_INV ?? 0, BY_NET_MIKTAR = d.TARGET_SALES ?? 0, NET_MIKTAR = (d.TARGET_INV ?? 0) + d.QTY,
                HEDEF_RAF_OMRU = d.TARGET_SHELF_LIFE, HEDEF_TREND = d.TARGET_TREND, DEL_QTY = d.DEL_QTY,
                DST_DATE = master.REC_DATE, DST_TYPE_DESC = tipAdi, DST_DESC = "Dağıtım " + master.ID
            }).ToList();
            // One row per source warehouse, product and assortment, with stock, sales and style
            // fields taken from the group's first line; e.g. source inventory 20 with lines of 3
            // and 4 gives FIS_CIKAN 7 and NET_MIKTAR 13.
            kaynaklar = dagitimlar.GroupBy(d => new { d.K_DEPO_ID, d.PRODUCT_ID, d.ASORTI_ID }).Select(g => new DepoMaterialDurum
            {
                DEPO_ID = g.Key.K_DEPO_ID, PRODUCT_ID = g.Key.PRODUCT_ID, ASORTI_ID = g.Key.ASORTI_ID,
                STYLE_ID = g.First().STYLE_ID, RENK_ID = g.First().RENK_ID, SIZE_ID = g.First().SIZE_ID,
                FIS_CIKAN = g.Sum(d => d.MIKTAR), NET_MIKTAR = g.First().KAYNAK_ENVANTER - g.Sum(d => d.MIKTAR), BY_NET_MIKTAR = g.First().KAYNAK_SATIS
            }).ToList();
            bs_kaynaklar.DataSource = kaynaklar;
            bs_dagitimlar.DataSource = dagitimlar;
        }

        // The header keeps no type; each method makes one type of distribution.
        public static DagitimTipi tipi(int dstMethod)
        {
            // Any method value other than PERFORMANS and SIPARISEGORE, undefined values included,
            // maps to DIREKT_IHTIYAC.
            var yontem = (DagitimYontemiTipi)dstMethod;
            return yontem == DagitimYontemiTipi.PERFORMANS ? DagitimTipi.TOPLAMAP : yontem == DagitimYontemiTipi.SIPARISEGORE ? DagitimTipi.ENVANTERDEN : DagitimTipi.DIREKT_IHTIYAC;
        }

        public DagitimBaslik getBaslik() => baslik;

        public List<Dagitim> getDagitimlar() => dagitimlar;

        /// <summary>
        /// Returns null when no source row matches; the int k_depo is compared with the long
        /// DEPO_ID.
        /// </summary>
        public DepoMaterialDurum getKaynak(int k_depo, long sku_id, long asorti_id) =>
            kaynaklar.FirstOrDefault(k => k.DEPO_ID == k_depo && k.PRODUCT_ID == sku_id && k.ASORTI_ID == asorti_id);

        public Dagitim getDagitim(int k_depo, int h_depo, long sku_id, long asorti_id) =>
            dagitimlar.FirstOrDefault(d => d.K_DEPO_ID == k_depo && d.H_DEPO_ID == h_depo && d.PRODUCT_ID == sku_id && d.ASORTI_ID == asorti_id);
    }
}
