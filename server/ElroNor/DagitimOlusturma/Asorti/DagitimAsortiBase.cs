using System;
using System.Collections.Generic;
using System.Linq;
using ControllerLib.Base;
using DagitimKütüphaneSc.Classes;
using EltevanEntitiyLibrarySc;
using EltevanSurrogateLibrary;
using EltevanSurrogateLibrary.Dagitim;
using EltevanSurrogateLibrary.Envanter;
using EltevanSurrogateLibrary.Genel.Pivot;
using EltevanSurrogateLibrary.Material;

namespace ElroNor.DagitimOlusturma.Asorti
{
    /// <summary>
    /// Base of the distributions: the order (de) and the project, the stock of the source and target
    /// warehouses with the sales, shelf-life, sales-factor and shipment-plan rows that the needs are
    /// worked out from, the header and detail lines being built, and the helpers the methods share.
    /// </summary>
    public abstract class DagitimAsortiBase : BaseDbController
    {
        protected DagitimEmri de;
        protected string prj;
        protected DST_MASTER insertBaslik;
        protected List<DST_DETAIL> insertDetay = new List<DST_DETAIL>();
        protected List<DST_FILTERS> insertFilter = new List<DST_FILTERS>();
        protected List<ORDER_SUMM> updateSiparis = new List<ORDER_SUMM>();
        protected DST_NOTES mn = new DST_NOTES("DST_MASTER");
        protected ENVANTER_GUNCEL[] kaynaklar = new ENVANTER_GUNCEL[0];
        protected ENVANTER_GUNCEL[] hedefler = new ENVANTER_GUNCEL[0];
        protected List<GENERIC_SURROGATE> mpDefList = new List<GENERIC_SURROGATE>();
        protected List<STORE_SALES> ssi = new List<STORE_SALES>();
        protected List<PRODUCT_LIFE> shInv = new List<PRODUCT_LIFE>();
        protected List<SALES_FACTOR> msf = new List<SALES_FACTOR>();
        protected List<SHIPMENT_PLAN> pln = new List<SHIPMENT_PLAN>();
        protected List<ORDER_SUMM> siparisler = new List<ORDER_SUMM>();
        // Store periods and material plans kept apart from shInv; none are kept here, so the joins
        // on them leave the stock rows as they are.
        protected List<PRODUCT_LIFE> stPer = new List<PRODUCT_LIFE>();
        protected List<PRODUCT_LIFE> mpList = new List<PRODUCT_LIFE>();
        protected List<PRODUCT_LIFE> mopList = new List<PRODUCT_LIFE>();
        protected long shgun;
        protected int ihgun;
        protected int fgun;
        protected int version;
        protected int ihtAllocateLevel;
        protected decimal ihSgoran;
        protected long toWhId;
        protected long RHedefMagazaId;
        protected DateTime ts1, ts2, ts3, ts4, ts5, ts6;

        protected DagitimAsortiBase(DagitimEmri de)
        {
            this.de = de;
            // A method's window sends only the formulas it uses; the others count as none.
            de.hedefFormuller = de.hedefFormuller ?? new TableLinkDagitimFormul[0];
            de.kaynakFormuller = de.kaynakFormuller ?? new TableLinkDagitimFormul[0];
            prj = dpeSc.GENERAL_SETTINGS.Where(p => p.CODE == "PROJECT").Select(p => p.VALUE_STR).FirstOrDefault();
            // The screen's methods send the need and surplus days as the IHTIYAC_GUN and FAZLA_GUN
            // target formulas rather than as ihtiyacGun and fazlaGun.
            ihgun = de.ihtiyacGun > 0 ? de.ihtiyacGun : formulDegeri("IHTIYAC_GUN");
            fgun = de.fazlaGun > 0 ? de.fazlaGun : formulDegeri("FAZLA_GUN");
            toWhId = RHedefMagazaId = (de.hedefDepoIds ?? new long[0]).FirstOrDefault();
        }

        private int formulDegeri(string alan) =>
            (int)de.hedefFormuller.Where(p => p.FIELD_NAME == alan).Select(p => p.limitDeger).FirstOrDefault();

        /// <summary>
        /// Writes the header's detail lines and returns the header id.
        /// </summary>
        public abstract int kaydet();

        /// <summary>
        /// Loads the stock of the order's products: sources are the stock rows with stock in the
        /// source warehouses, targets one row per target warehouse and product (0 when none is kept).
        /// Also loads the sales, shelf-life, sales-factor and shipment-plan rows.
        /// </summary>
        protected void stokVeIhtiyaclariYukle()
        {
            long[] urunIds = de.productIDs ?? new long[0];
            long[] kaynakIds = de.kaynakDepoIds ?? new long[0];
            var urunler = dpeSc.MATERIAL_PRODUCT.Where(p => urunIds.Contains(p.ID)).ToList();
            var optionlar = dpeSc.MATERIAL_OPTION.ToList();
            var magazalar = dpeSc.STORE.ToList();
            var stok = dpe.INVENTORY.Where(s => urunIds.Contains(s.PRODUCT_ID)).ToList();
            Func<INVENTORY, MATERIAL_PRODUCT, ENVANTER_GUNCEL> satir = (s, p) =>
            {
                var o = optionlar.FirstOrDefault(x => x.ID == p.OPTION_ID);
                return new ENVANTER_GUNCEL
                {
                    envanter = s,
                    material = new MATERIAL_S
                    {
                        PRODUCT_ID = p.ID, OPTION_ID = p.OPTION_ID, STYLE_ID = o?.STYLE_ID, COLOR_ID = o?.COLOR_ID, SIZE_ID = p.SIZE_ID,
                        ATTRIBUTE1_ID = p.ATTRIBUTE1_ID, GENDER_ID = p.GENDER_ID, MAINGROUP_ID = p.MAINGROUP_ID, MATERIAL_CODE = p.CODE
                    },
                    WH_ID = s.WH_ID,
                    STORE_WH_ID = s.WH_ID,
                    STORE_ID = magazalar.Where(m => m.DEFAULT_WH_ID == s.WH_ID).Select(m => (long?)m.ID).FirstOrDefault(),
                    STYLE_ID = o?.STYLE_ID ?? 0,
                    NET_MIKTAR = (int)(s.INV ?? 0)
                };
            };
            kaynaklar = (from s in stok
                         where kaynakIds.Contains(s.WH_ID) && s.INV > 0
                         from p in urunler
                         where p.ID == s.PRODUCT_ID
                         select satir(s, p)).ToArray();
            hedefler = (from w in de.hedefDepoIds ?? new long[0]
                        from p in urunler
                        select satir(stok.FirstOrDefault(s => s.WH_ID == w && s.PRODUCT_ID == p.ID) ?? new INVENTORY { WH_ID = w, PRODUCT_ID = p.ID, INV = 0 }, p)).ToArray();
            mpDefList = urunler.Select(p => new GENERIC_SURROGATE { ID3 = p.ID, ID4 = p.MAINGROUP_ID, ID5 = p.ATTRIBUTE1_ID, ID6 = p.GENDER_ID }).ToList();
            ssi = dpe.STORE_SALES.ToList();
            shInv = dpe.PRODUCT_LIFE.ToList();
            msf = dpe.SALES_FACTOR.ToList();
            pln = dpe.SHIPMENT_PLAN.ToList();
            siparisler = de.dy == DagitimYontemiTipi.SipariseGore ? dpeSc.Set<ORDER_SUMM>().ToList() : new List<ORDER_SUMM>();
            // The performance method serves the best-selling targets of each product first.
            if (de.dy == DagitimYontemiTipi.PERFORMANS)
                hedefler = hedefler.OrderByDescending(h => satis(h.envanter.WH_ID, h.material.PRODUCT_ID)).ToArray();
        }

        private decimal satis(long whId, long urunId) =>
            (decimal)ssi.Where(x => x.WH_ID == whId && x.ALLOCATE_LEVEL == ihtAllocateLevel && x.SKU_ID == urunId).Select(x => x.QTY).DefaultIfEmpty(0).FirstOrDefault();

        /// <summary>
        /// The target's need by the order's method, for the methods whose need is not worked out from
        /// sales: the order method takes the open order quantity (ORDER_QTY - SHIP_QTY) of the
        /// target's store and product, the performance method gathers all that the sources still
        /// hold of the product. Returns false for the need method, which works it out from sales.
        /// </summary>
        protected bool yontemIhtiyaci(ENVANTER_GUNCEL hedef, ENVANTER_GUNCEL[] kaynaklar)
        {
            long urunId = hedef.material.PRODUCT_ID;
            if (de.dy == DagitimYontemiTipi.SipariseGore)
                hedef.IHT_MIKTAR = Math.Max(0, siparisler.Where(o => o.WH_ID == hedef.envanter.WH_ID && o.PRODUCT_ID == urunId).Sum(o => o.ORDER_QTY - o.SHIP_QTY));
            else if (de.dy == DagitimYontemiTipi.PERFORMANS)
                hedef.IHT_MIKTAR = kaynaklar.Where(k => k.material.PRODUCT_ID == urunId && k.envanter.WH_ID != hedef.envanter.WH_ID).Sum(k => k.FZL_MIKTAR);
            else
                return false;
            hedef.SATIS_MIKTAR = satis(hedef.envanter.WH_ID, urunId);
            return true;
        }

        protected string getSiralamaHedefOrders(string[] siralama) => string.Join(", ", siralama ?? new string[0]);

        protected string getSiralamaKaynakOrders(string[] siralama) => string.Join(", ", siralama ?? new string[0]);

        protected string WriteLine(string format, object[] args) => string.Format(format, args);

        /// <summary>
        /// The formulas holding parameter set n (var "P1", "P2", …) with their DEG values.
        /// </summary>
        protected IEnumerable<TableLinkDagitimFormul> PVals(TableLinkDagitimFormul[] formuller, int n) =>
            (formuller ?? new TableLinkDagitimFormul[0]).Where(p => p.var == "P" + n);

        /// <summary>
        /// Whether a shelf-life row's warehouse is on the run's target side (tip 2) or source side (tip 3).
        /// </summary>
        protected bool sHInvFilter(long? whId, int tip) => whId != null && ((tip == 2 ? de.hedefDepoIds : de.kaynakDepoIds) ?? new long[0]).Contains(whId.Value);

        /// <summary>
        /// Whether a shipment-plan row's warehouse is on the run's target side (tip 2) or source side (tip 3).
        /// </summary>
        protected bool sHPlanFilter(long? whId, int tip) => sHInvFilter(whId, tip);

        // The scenarios pair each product's sources and targets again, keeping what each source sends
        // and each target gets, so that fewer source-target pairs ship. Pairs already shipping an
        // earlier product are filled first; the scenarios differ in whether larger or smaller amounts
        // of the sources and the targets come next.
        protected DST_DETAIL[] Senaryo1(DST_DETAIL[] d) => yenidenEsle(d, true, true);
        protected DST_DETAIL[] Senaryo2(DST_DETAIL[] d) => yenidenEsle(d, true, false);
        protected DST_DETAIL[] Senaryo3(DST_DETAIL[] d) => yenidenEsle(d, false, true);
        protected DST_DETAIL[] Senaryo4(DST_DETAIL[] d) => yenidenEsle(d, false, false);

        private DST_DETAIL[] yenidenEsle(DST_DETAIL[] d, bool kaynakBuyukOnce, bool hedefBuyukOnce)
        {
            var sonuc = d.Where(x => x.QTY <= 0).ToList();
            var ciftler = new HashSet<Tuple<long, long>>();
            foreach (var urun in d.Where(x => x.QTY > 0).GroupBy(x => x.PRODUCT_ID))
            {
                var veren = urun.GroupBy(x => x.SOURCE_WH_ID).ToDictionary(g => g.Key, g => g.Sum(x => x.QTY));
                var alan = urun.GroupBy(x => x.TARGET_WH_ID).ToDictionary(g => g.Key, g => g.Sum(x => x.QTY));
                var sira = (from k in veren.Keys
                            from h in alan.Keys
                            orderby ciftler.Contains(Tuple.Create(k, h)) descending,
                                kaynakBuyukOnce ? -veren[k] : veren[k], hedefBuyukOnce ? -alan[h] : alan[h]
                            select new { k, h }).ToList();
                foreach (var c in sira)
                {
                    int miktar = Math.Min(veren[c.k], alan[c.h]);
                    if (miktar <= 0) continue;
                    veren[c.k] -= miktar;
                    alan[c.h] -= miktar;
                    ciftler.Add(Tuple.Create(c.k, c.h));
                    var kaynak = urun.First(x => x.SOURCE_WH_ID == c.k);
                    var hedef = urun.First(x => x.TARGET_WH_ID == c.h);
                    sonuc.Add(new DST_DETAIL
                    {
                        MASTER_ID = kaynak.MASTER_ID, PRODUCT_ID = kaynak.PRODUCT_ID, OPTION_ID = kaynak.OPTION_ID, STYLE_ID = kaynak.STYLE_ID,
                        SEASON_ID = kaynak.SEASON_ID, ASORTI_ID = kaynak.ASORTI_ID, ASORTI_DETAIL_ID = kaynak.ASORTI_DETAIL_ID,
                        SOURCE_WH_ID = c.k, TARGET_WH_ID = c.h, QTY = miktar,
                        EXC_QTY = kaynak.EXC_QTY, SOURCE_INV = kaynak.SOURCE_INV, SOURCE_SALES = kaynak.SOURCE_SALES, SOURCE_TREND = kaynak.SOURCE_TREND, SOURCE_SHELF_LIFE = kaynak.SOURCE_SHELF_LIFE,
                        REQ_QTY = hedef.REQ_QTY, TARGET_INV = hedef.TARGET_INV, TARGET_SALES = hedef.TARGET_SALES, TARGET_TREND = hedef.TARGET_TREND, TARGET_SHELF_LIFE = hedef.TARGET_SHELF_LIFE
                    });
                }
            }
            return sonuc.ToArray();
        }
    }
}
