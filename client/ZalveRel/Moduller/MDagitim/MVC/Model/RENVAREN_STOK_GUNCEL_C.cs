/*
 * A plain data holder with no logic: the row's ids, product keys and codes, quantities, ratios,
 * first and last ship dates, and optional classification ids the filters can group by.
 */
using System;

namespace ZalveRel.Moduller.MDagitim.MVC.Model
{
    // A source stock row of a distribution method's list: the stock of a product in a warehouse with
    // the product's fields, the day's movements and orders; SEC marks the rows the user picks.
    public class RENVAREN_STOK_GUNCEL_C
    {
        public bool SEC { get; set; }
        public long SG_ID { get; set; }
        public long? DEPO_DETAY_ID { get; set; }
        public long? PRODUCT_ID { get; set; }
        /// <summary>
        /// Product, style and colour codes are held as numbers, not text.
        /// </summary>
        public long? PRODUCT_CODE { get; set; }
        public long? STYLE_ID { get; set; }
        public long? STYLE_CODE { get; set; }
        public long? OPTION_ID { get; set; }
        /// <summary>
        /// OPTION_CODE can't be null, unlike the other codes.
        /// </summary>
        public int OPTION_CODE { get; set; }
        public long? RENK_ID { get; set; }
        public long? RENK { get; set; }
        public long? SIZE_ID { get; set; }
        public long? MAINGROUP_ID { get; set; }
        public int SEASON_ID { get; set; }
        /// <summary>
        /// ASORTI_ID is an int here, while DagitimModel's rows hold it as a long.
        /// </summary>
        public int ASORTI_ID { get; set; }
        /// <summary>
        /// Every quantity is a non-nullable int, so an unset amount reads 0, never null.
        /// </summary>
        public int BY_ENV_MIKTAR { get; set; }
        public int NET_ENVANTER { get; set; }
        public int BY_NET_MIKTAR { get; set; }
        public int BY_GIRIS_MIKTAR { get; set; }
        public int YOLDAKI_MIKTAR { get; set; }
        public int BUGUN_TOP_GIREN { get; set; }
        public int BUGUN_TOP_CIKAN { get; set; }
        public int TOP_SIP_MIKTAR { get; set; }
        public int TOP_SIP_SEVK_MIKTAR { get; set; }
        public int STR_QTY { get; set; }
        /// <summary>
        /// The ratios are float, unlike the decimal trend fields of Dagitim.
        /// </summary>
        public float OPTION_SG_ORAN { get; set; }
        public float OPTION_AF { get; set; }
        public float ASORTI_FRACTURE { get; set; }
        /// <summary>
        /// Both ship dates may be null.
        /// </summary>
        public DateTime? ILK_SEVK_TARIHI { get; set; }
        public DateTime? SON_SEVK_TARIHI { get; set; }
        /// <summary>
        /// Each classification id from here on may be null, so a row can lack any of them.
        /// </summary>
        public long? SALESCHANNEL_ID { get; set; }
        public long? STORETYPE_ID { get; set; }
        public long? REGION_ID { get; set; }
        public long? PRODUCTTYPE_ID { get; set; }
        public long? CATEGORY_ID { get; set; }
        public long? GENDER_ID { get; set; }
        public long? DROP_ID { get; set; }
        public long? CLASS_ID { get; set; }
        public long? DIVISION_ID { get; set; }
        public long? SUBGROUP_ID { get; set; }
        public long? ATTRIBUTE1_ID { get; set; }
        public long? ATTRIBUTE2_ID { get; set; }
        public long? ATTRIBUTE3_ID { get; set; }
        public long? ATTRIBUTE11_ID { get; set; }
        public long? ATTRIBUTE17_ID { get; set; }
        public long? ATTRIBUTE18_ID { get; set; }
        public long? ATTRIBUTE19_ID { get; set; }
        public long? ATTRIBUTE20_ID { get; set; }
        public long? MOATTRIBUTE1_ID { get; set; }
        public long? MOATTRIBUTE2_ID { get; set; }
    }
}
