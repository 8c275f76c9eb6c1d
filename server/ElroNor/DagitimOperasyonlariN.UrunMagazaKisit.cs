using System;
using System.Linq;
using EltevanSurrogateLibrary.Dagitim;

namespace ElroNor
{
    public partial class DagitimOperasyonlariN
    {
        /// <summary>
        /// The company's product-store restrictions with their names. A restriction's store is the
        /// store whose default warehouse is its WH_ID; rows whose option or store is unknown are left out.
        /// </summary>
        public STRMTR_COM_S[] getStrMtrCom(long companyId)
        {
            var stiller = dpeSc.MATERIAL_STYLE.ToDictionary(s => s.ID, s => s.CODE);
            var renkler = dpeSc.MATERIAL_COLOR.ToDictionary(r => r.ID, r => r.CODE);
            var sezonlar = dpeSc.SEASON.ToDictionary(s => s.ID, s => s.CODE);
            var firmalar = dpeSc.COMPANY.ToDictionary(c => c.ID, c => c.NAME);
            return dpeSc.STRMTR_COM.Where(p => p.COMPANY_ID == companyId).AsEnumerable()
                .Join(dpeSc.MATERIAL_OPTION, p => p.OPTION_ID, o => o.ID, (p, o) => new { p, o })
                .Join(dpeSc.STORE, h => (long?)h.p.WH_ID, s => s.DEFAULT_WH_ID, (h, s) => new STRMTR_COM_S
                {
                    ID = h.p.ID,
                    OPTION_ID = h.p.OPTION_ID,
                    OPTION_NAME = h.o.CODE,
                    STYLE_ID = h.o.STYLE_ID ?? 0,
                    STYLE_NAME = stiller.TryGetValue(h.o.STYLE_ID ?? 0, out var stil) ? stil : null,
                    COLOR_ID = h.o.COLOR_ID ?? 0,
                    COLOR_NAME = renkler.TryGetValue(h.o.COLOR_ID ?? 0, out var renk) ? renk : null,
                    WH_ID = h.p.WH_ID,
                    STORE_CODE = s.CODE,
                    STORE_NAME = s.NAME,
                    SEASON_ID = h.p.SEASON_ID,
                    SEASON_NAME = sezonlar.TryGetValue(h.p.SEASON_ID, out var sezon) ? sezon : null,
                    COMPANY_ID = h.p.COMPANY_ID,
                    COMPANY = firmalar.TryGetValue(h.p.COMPANY_ID, out var firma) ? firma : null,
                    BRAND_NAME = firmalar.TryGetValue(h.p.COMPANY_ID, out var marka) ? marka : null,
                    FORB = h.p.FORBIDDEN,
                    FORBIDDEN = h.p.FORBIDDEN == 1,
                    REC_DATE = h.p.REC_DATE ?? DateTime.MinValue,
                    DST_ID = (int)(h.p.DST_ID ?? 0)
                }).ToArray();
        }

        /// <summary>
        /// Saves the forbidden flag of each listed restriction, in the order given, so the last change
        /// of a record wins; records whose ID is not in STRMTR_COM are skipped.
        /// </summary>
        public void updateStrMtrCom(STRMTR_COM_S[] list)
        {
            foreach (var item in list)
            {
                var kayit = dpeSc.STRMTR_COM.Where(p => p.ID == item.ID).FirstOrDefault();
                if (kayit == null)
                    continue;
                kayit.FORBIDDEN = item.FORBIDDEN ? 1 : 0;
                kayit.USER_ID = user_id;
                kayit.REC_DATE = DateTime.Now;
            }
            dpeSc.SaveChanges();
        }
    }
}
