/*
 * Holds no logic: each store carries its code, name and warehouse detail id, with company, region,
 * store type, sales channel and store brand each as an optional id beside its name.
 */
namespace ZalveRel.Moduller.MDagitim.MVC.Model
{
    // A target store of a distribution method's list; SEC marks the stores the user picks.
    public class RENVAREN_DGT_SUBE_VIEW_C
    {
        public bool SEC { get; set; }
        public long ID { get; set; }
        public string CODE { get; set; }
        public string SUBE_ADI { get; set; }
        /// <summary>
        /// Unlike the grouping ids after it, the warehouse detail id can't be null.
        /// </summary>
        public long DEPO_DETAY_ID { get; set; }
        public long? COMPANY_ID { get; set; }
        public string COMPANY { get; set; }
        public string ULKE_KODU { get; set; }
        public long? REGION_ID { get; set; }
        public string REGION { get; set; }
        public long? STORETYPE_ID { get; set; }
        public string STORETYPE { get; set; }
        public long? SALESCHANNEL_ID { get; set; }
        public string SALESCHANNEL { get; set; }
        public long? STORE_BRAND_ID { get; set; }
        public string STOREBRAND { get; set; }
    }
}
