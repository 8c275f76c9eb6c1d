/*
 * Holds one row of the view, as DagitimVeri.DETAY carries it. The row has its ID, BASLIK_ID,
 * SKU_ID, K_DEPO_ID, H_DEPO_ID and MIKTAR, then nullable ids, quantities, a ratio and dates.
 */
namespace EltevanEntityLibrary
{
    /// <summary>
    /// A distribution line with its store, product and stock figures, as the view RENVAREN_DGT_DETAY_VIEW
    /// shows it.
    /// </summary>
    public class RENVAREN_DGT_DETAY_VIEW
    {
        /// <summary>
        /// ID through MIKTAR are non-nullable, so every row has them. From SATIS_KANAL_ID on, each
        /// value type is nullable, and any of these may be missing for a row.
        /// </summary>
        public long ID { get; set; }
        public long BASLIK_ID { get; set; }
        public long SKU_ID { get; set; }
        public long K_DEPO_ID { get; set; }
        public long H_DEPO_ID { get; set; }
        public int MIKTAR { get; set; }
        public long? SATIS_KANAL_ID { get; set; }
        public long? SUBE_ID { get; set; }
        public long? DEPO_BASLIK_ID { get; set; }
        public long? DEPO_DETAY_ID { get; set; }
        public long? PRODUCT_ID { get; set; }
        public long? OPTION_ID { get; set; }
        public long? RENK_ID { get; set; }
        public long? SIZE_ID { get; set; }
        public long? MAINGROUP_ID { get; set; }
        public long? BRAND_ID { get; set; }
        public long? GENDER_ID { get; set; }
        public long? PRODUCTTYPE_ID { get; set; }
        public long? CATEGORY_ID { get; set; }
        public long? ATTRIBUTE1_ID { get; set; }
        public int? BY_ENV_MIKTAR { get; set; }
        public long? STYLE_ID { get; set; }
        public string STYLE_CODE { get; set; }
        public long? SEASON_ID { get; set; }
        public int? BY_GIRIS_MIKTAR { get; set; }
        public int? BY_NET_MIKTAR { get; set; }
        /// <summary>
        /// SATIS_ORANI is the only floating-point figure; the other figures are int?.
        /// </summary>
        public double? SATIS_ORANI { get; set; }
        public int? KD_BY_ENV_MIKTAR { get; set; }
        public int? KD_TOP_DGT_MIKTAR { get; set; }
        public int? HD_TOP_DGT_MIKTAR { get; set; }
        public System.DateTime? SON_SEVK_TARIHI { get; set; }
        public System.DateTime? ILK_SEVK_TARIHI { get; set; }
        public int? ONAY { get; set; }
        public System.DateTime? TARIH { get; set; }
    }
}
