namespace EltevanEntitiyLibrarySc
{
    public class INVENTORY
    {
        public long ID { get; set; }
        public long WH_ID { get; set; }
        public long PRODUCT_ID { get; set; }
        public long? SEASON_ID { get; set; }
        public long? ASORTI_ID { get; set; }
        public long? ASORTI_DETAIL_ID { get; set; }
        public decimal? INV { get; set; }
    }
}
