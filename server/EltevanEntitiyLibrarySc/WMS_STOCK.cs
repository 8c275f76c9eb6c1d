namespace EltevanEntitiyLibrarySc
{
    // The stock of a product in a warehouse as the warehouse management system (WMS) reports it.
    public class WMS_STOCK
    {
        public long ID { get; set; }
        public long WH_ID { get; set; }
        public long PRODUCT_ID { get; set; }
        public decimal? QTY { get; set; }
    }
}
