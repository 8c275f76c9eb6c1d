/*
 * Ordered and shipped quantities of a product in a warehouse, for an optional company and season.
 */
namespace EltevanEntitiyLibrarySc
{
    public class ORDER_SUMM
    {
        public long ID { get; set; }
        public int SHIP_QTY { get; set; }
        public long? COMPANY_ID { get; set; }
        public long? SEASON_ID { get; set; }
        public long? WH_ID { get; set; }
        public long? PRODUCT_ID { get; set; }
        public int ORDER_QTY { get; set; }
    }
}
