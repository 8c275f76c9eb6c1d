/*
 * Builds a daily distribution report by querying RENVAREN_DGT_DETAY_VIEW with raw SQL for rows
 * whose TARIH equals the given date and returning them in a new DagitimVeri.
 */
using EltevanEntityLibrary;
using System;
using System.Linq;
using System.Data.SqlClient;
using ElroNor.ExSurrogate;

namespace ElroNor.Raporlar
{
    public class GenelRaporlar
    {
        public DagitimVeri getGunlukDagitimRaporu(DateTime date)
        {
            DataportEntities  db       = new DataportEntities();
            DagitimVeri        veriler  = new DagitimVeri();
            // Columns are selected by name so SqlQuery fills the same-named properties of
            // RENVAREN_DGT_DETAY_VIEW, and the date goes in as the @BUGUN parameter rather than
            // into the text.
            string              sql      = @" select ID ,BASLIK_ID ,SKU_ID  ,K_DEPO_ID  ,H_DEPO_ID  ,MIKTAR  ,SATIS_KANAL_ID ,SUBE_ID ,DEPO_BASLIK_ID  ,DEPO_DETAY_ID,PRODUCT_ID   ,OPTION_ID  ,RENK_ID  ,SIZE_ID   ,MAINGROUP_ID  ,BRAND_ID  ,GENDER_ID  ,PRODUCTTYPE_ID ,CATEGORY_ID  ,ATTRIBUTE1_ID,BY_ENV_MIKTAR  ,STYLE_ID  ,STYLE_CODE ,SEASON_ID ,BY_GIRIS_MIKTAR ,BY_NET_MIKTAR  ,SATIS_ORANI ,KD_BY_ENV_MIKTAR  ,KD_TOP_DGT_MIKTAR   ,HD_TOP_DGT_MIKTAR, SON_SEVK_TARIHI,ILK_SEVK_TARIHI,ONAY,TARIH  from RENVAREN_DGT_DETAY_VIEW where TARIH=@BUGUN";
            // The lines of that day go into DETAY.
            veriler.DETAY = db.Database.SqlQuery<RENVAREN_DGT_DETAY_VIEW>(sql, new SqlParameter("@BUGUN", date)).ToArray();
            return veriler;
        }
    }
}
