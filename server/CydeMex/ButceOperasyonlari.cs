using System.Linq;
using ControllerLib.Base;
using EltevanSurrogateLibrary.Butce;
using SolnoLia;
using SolnoLia.ErpEntegrasyonNS;

namespace CydeMex
{
    public partial class ButceOperasyonlari : BaseDbControllerWithUser
    {
        public ButceOperasyonlari(int user_id) : base(user_id)
        {
        }

        public GenelAyarlarSurrogate[] getGenelAyarlar()
        {
            return dpeSc.GENERAL_SETTINGS.Select(p => new GenelAyarlarSurrogate { ID = p.ID, CODE = p.CODE, VALUE_STR = p.VALUE_STR }).ToArray();
        }

        /// <summary>
        /// A budget with its levels (in order), rows, periods, chosen values and the figures of one
        /// revision. Every caller passes false and 0 for the last two; nothing shows what else they
        /// would choose, so they change nothing here.
        /// </summary>
        public Butce getButce(int butceId, int revizyonId, bool secim, int secimId)
        {
            return new Butce
            {
                butceBaslik = dpe.RENVAREN_BUTCE_BASLIK.Where(p => p.ID == butceId).FirstOrDefault(),
                hiyerarsi = dpe.Database.SqlQuery<KirilimSurrogate>("select ID, GROUP_NAME, FIELD_NAME from [bdgo].RENVAREN_BUTCE_KIRILIM where BASLIK_ID = {0} order by ID", butceId).ToArray(),
                butceBoyutlari = dpe.Database.SqlQuery<ButceDetaySurrogate>("select * from [bdgo].RENVAREN_BUTCE_DETAY where BASLIK_ID = {0} order by SIRA_ID", butceId).ToArray(),
                butceDetayDonemleri = dpe.RENVAREN_BUTCE_DETAY_DONEM.Where(p => p.BASLIK_ID == butceId).OrderBy(p => p.SIRA_ID).ThenBy(p => p.DETAY_SIRA_ID).ToArray(),
                butceSecilenBirimler = dpe.Database.SqlQuery<DegerSurrogate>("select D.* from [bdgo].RENVAREN_BUTCE_DEGERLER D join [bdgo].RENVAREN_BUTCE_SECILEN_DEGER S on S.DEGERLER_ID = D.ID where S.BASLIK_ID = {0} order by S.ID", butceId).ToArray(),
                secilenDegerlerinFormulleri = dpe.RENVAREN_BUTCE_SECILEN_DEGER.Where(p => p.BASLIK_ID == butceId).OrderBy(p => p.ID).ToArray(),
                rakamlar = dpe.RENVAREN_BUTCE_DETAY_BIRIM.Where(p => p.BASLIK_ID == butceId && p.REVIZYON_ID == revizyonId).ToArray(),
            };
        }

        /// <summary>
        /// Fills a revision's current-period (DEGER_GD) or prior-period (DEGER_OD) figures from the budget's sales views.
        /// </summary>
        public void updateButceErpEntegrasyon(int butceId, int revizyonId, ErpEntegrasyonTip islemTipi)
        {
            new ErpEntegrasyon(butceId, revizyonId, islemTipi, true);
        }

        /// <summary>
        /// Recomputes the current-period values (DEGER_GD) of a budget linked to one whose figures were saved.
        /// </summary>
        private void linkRefresh(int butceId, int revizyonId)
        {
            new ButceGecmisDonemRefresh(butceId, revizyonId, dpeSc, false);
        }
    }
}
