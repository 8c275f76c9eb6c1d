namespace EltevanEntitiyLibrarySc
{
    /// <summary>A product's safety-stock rule in a season: the days of sales to keep, the minimum quantity and the equivalent product whose sales stand in for it.</summary>
    public class SAFETYSTOCK_RULES
    {
        public long ID { get; set; }
        public long COMPANY_ID { get; set; }
        public long SEASON_ID { get; set; }
        public long PRODUCT_ID { get; set; }
        public long SAME_PRODUCT_ID { get; set; }
        public long? SALES_QTY_MIN { get; set; }
        public int? ENOUGH_DAYS_MIN { get; set; }
        public int? ENOUGH_DAYS_MAX { get; set; }
    }
}
