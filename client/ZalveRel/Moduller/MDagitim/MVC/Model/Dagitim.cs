using System;

namespace ZalveRel.Moduller.MDagitim.MVC.Model
{
    // A line of the distribution on the screen: what goes from the source (K_) warehouse to the target
    // (H_) warehouse, with both sides' stock, sales, shelf life and trend, and the distribution's type.
    public class Dagitim
    {
        public bool SEC { get; set; }
        public long ID { get; set; }
        public long MASTER_ID { get; set; }
        public long K_DEPO_ID { get; set; }
        public long H_DEPO_ID { get; set; }
        public long PRODUCT_ID { get; set; }
        public long? STYLE_ID { get; set; }
        public long? RENK_ID { get; set; }
        public long? SIZE_ID { get; set; }
        public long? MAINGROUP_ID { get; set; }
        public long? BRAND_ID { get; set; }
        public long ASORTI_ID { get; set; }
        public int MIKTAR { get; set; }
        public int IHTIYAC_MIKTAR { get; set; }
        public int FAZLA_MIKTAR { get; set; }
        public int KAYNAK_ENVANTER { get; set; }
        public int KAYNAK_SATIS { get; set; }
        public int? KAYNAK_RAF_OMRU { get; set; }
        public decimal? KAYNAK_TREND { get; set; }
        public int BY_ENV_MIKTAR { get; set; }
        public int BY_NET_MIKTAR { get; set; }
        public int NET_MIKTAR { get; set; }
        public float OPTION_SG_ORAN { get; set; }
        public int? HEDEF_RAF_OMRU { get; set; }
        public decimal? HEDEF_TREND { get; set; }
        public int? DEL_QTY { get; set; }
        public string DEL_REASON { get; set; }
        public DateTime? DST_DATE { get; set; }
        public string DST_TYPE_DESC { get; set; }
        public string DST_DESC { get; set; }
        public long? CALENDAR_ID { get; set; }
    }
}
