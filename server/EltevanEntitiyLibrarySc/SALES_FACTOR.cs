/*
 * Sales figures and factors per SKU, target warehouse and store. Article, brand and season are
 * kept as text, alongside an optional company, main group, calendar and store type.
 */
namespace EltevanEntitiyLibrarySc
{
    public class SALES_FACTOR
    {
        public long ID { get; set; }
        public long? SKU_ID { get; set; }
        public long? TARGET_WH_ID { get; set; }
        public long? STORE_ID { get; set; }
        public string ARTICLE { get; set; }
        public string BRAND_CODE { get; set; }
        public string SEASON { get; set; }
        /// <summary>
        /// SALES and INV_SALES are required decimals, while the factor and trend values may be
        /// null.
        /// </summary>
        public decimal SALES { get; set; }
        public decimal INV_SALES { get; set; }
        public decimal? AVG_FACTOR { get; set; }
        public decimal? SHM_TREND { get; set; }
        public long? COMPANY_ID { get; set; }
        public long? MAINGROUP_ID { get; set; }
        public long? CALENDAR_ID { get; set; }
        public long? STORETYPE_ID { get; set; }
        public decimal? FACTOR { get; set; }
    }
}
