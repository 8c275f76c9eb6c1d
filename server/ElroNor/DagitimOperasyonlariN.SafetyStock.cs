using System;
using System.Collections.Generic;
using System.Linq;
using EltevanEntitiyLibrarySc;
using EltevanSurrogateLibrary.Dagitim;
using EltevanSurrogateLibrary.Material;

namespace ElroNor
{
    public partial class DagitimOperasyonlariN
    {
        /// <summary>The safety-stock rules of the season, of every company.</summary>
        public SAFETYSTOCK_RULES[] getSafetyStockDatas(long season_id)
        {
            return dpeSc.SAFETYSTOCK_RULES.Where(p => p.SEASON_ID == season_id).ToArray();
        }

        /// <summary>
        /// Writes each rule over the one of the same product, season and company, or adds it.
        /// Returns false when they could not be stored.
        /// </summary>
        public bool updateSafetyStockDatas(SAFETYSTOCK_RULES[] list)
        {
            try
            {
                foreach (var item in list)
                {
                    var kural = dpeSc.SAFETYSTOCK_RULES.Where(p => p.PRODUCT_ID == item.PRODUCT_ID && p.SEASON_ID == item.SEASON_ID && p.COMPANY_ID == item.COMPANY_ID).FirstOrDefault();
                    if (kural == null)
                    {
                        kural = new SAFETYSTOCK_RULES { PRODUCT_ID = item.PRODUCT_ID, SEASON_ID = item.SEASON_ID, COMPANY_ID = item.COMPANY_ID };
                        dpeSc.SAFETYSTOCK_RULES.Add(kural);
                    }
                    kural.SAME_PRODUCT_ID = item.SAME_PRODUCT_ID;
                    kural.SALES_QTY_MIN = item.SALES_QTY_MIN;
                    kural.ENOUGH_DAYS_MIN = item.ENOUGH_DAYS_MIN;
                    kural.ENOUGH_DAYS_MAX = item.ENOUGH_DAYS_MAX;
                    dpeSc.SaveChanges();
                }
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                return false;
            }
        }

        public PRODUCT_DETAIL_S[] getProductsWithId(long[] ids)
        {
            return urunDetaylari(p => ids.Contains(p.ID));
        }

        /// <summary>The products whose code is one of the names.</summary>
        public PRODUCT_DETAIL_S[] GetProductsWithCode(string[] names)
        {
            return urunDetaylari(p => names.Contains(p.CODE));
        }

        /// <summary>
        /// Safety stock of each rule of the season from the sales of the weeks between bas and bit
        /// (CALENDAR merchandise weeks, SEASON_SALES): the daily sales times the rule's days, at least
        /// its minimum quantity. A product without sales in the period takes its equivalent's sales.
        /// </summary>
        public PRODUCT_DAY_S[] CalculateSafetyStock(long season_id, DateTime bas, DateTime bit)
        {
            int gun = (bit.Date - bas.Date).Days + 1;
            var haftalar = dpeSc.CALENDAR.Where(c => c.DATE >= bas.Date && c.DATE <= bit.Date && c.MERCH_WEEK != null).Select(c => c.MERCH_WEEK.Value).Distinct().ToList();
            var satislar = dpeSc.SEASON_SALES.Where(s => haftalar.Contains(s.SALES_WEEK)).GroupBy(s => s.PRODUCT_ID).ToDictionary(g => g.Key, g => (long)g.Sum(s => s.QTY));
            var sonuc = new List<PRODUCT_DAY_S>();
            foreach (var kural in dpeSc.SAFETYSTOCK_RULES.Where(p => p.SEASON_ID == season_id).ToList())
            {
                long satisUrun = kural.PRODUCT_ID;
                if (!satislar.ContainsKey(satisUrun) && kural.SAME_PRODUCT_ID != 0)
                    satisUrun = kural.SAME_PRODUCT_ID;
                long satis = satislar.TryGetValue(satisUrun, out long s) ? s : 0;
                double gunluk = gun > 0 ? (double)satis / gun : 0;
                long min = Math.Max((long)Math.Ceiling(gunluk * (kural.ENOUGH_DAYS_MIN ?? 0)), kural.SALES_QTY_MIN ?? 0);
                long max = Math.Max((long)Math.Ceiling(gunluk * (kural.ENOUGH_DAYS_MAX ?? 0)), min);
                sonuc.Add(new PRODUCT_DAY_S { PRODUCT_ID = kural.PRODUCT_ID, SALES_PRODUCT_ID = satisUrun, DAYS = gun, SALES_QTY = satis, DAILY_SALES = gunluk, SS_MIN = min, SS_MAX = max });
            }
            return sonuc.ToArray();
        }

        /// <summary>The chosen products with their size, option, colour, style and main group (the MAINGROUP enum's code).</summary>
        internal PRODUCT_DETAIL_S[] urunDetaylari(Func<MATERIAL_PRODUCT, bool> secim)
        {
            var anaGruplar = getEnumDetail("MAINGROUP").ToList();
            var bedenler = dpeSc.MATERIAL_SIZE.ToDictionary(z => z.ID, z => z.CODE);
            var renkler = dpeSc.MATERIAL_COLOR.ToDictionary(r => r.ID, r => r.CODE);
            return dpeSc.MATERIAL_PRODUCT.Where(secim)
                .Join(dpeSc.MATERIAL_OPTION, p => p.OPTION_ID, o => (long?)o.ID, (p, o) => new { p, o })
                .Join(dpeSc.MATERIAL_STYLE, h => h.o.STYLE_ID, s => (long?)s.ID, (h, s) => new PRODUCT_DETAIL_S
                {
                    PRODUCT_ID = h.p.ID,
                    PRODUCT_NAME = h.p.CODE,
                    SIZE_ID = h.p.SIZE_ID ?? 0,
                    SIZE_NAME = bedenler.TryGetValue(h.p.SIZE_ID ?? 0, out var beden) ? beden : null,
                    OPTION_ID = h.o.ID,
                    OPTION_NAME = h.o.CODE,
                    COLOR_NAME = renkler.TryGetValue(h.o.COLOR_ID ?? 0, out var renk) ? renk : null,
                    STYLE_ID = s.ID,
                    STYLE_NAME = s.CODE,
                    SEASON_ID = h.o.SEASON_ID,
                    MAINGROUP_ID = h.p.MAINGROUP_ID ?? 0,
                    MAINGROUP_NAME = anaGruplar.Where(d => d.VALUE_ID == h.p.MAINGROUP_ID).Select(d => d.CODE).FirstOrDefault()
                }).ToArray();
        }
    }
}
