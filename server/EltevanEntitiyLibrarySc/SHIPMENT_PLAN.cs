/*
 * A planned END_INV of a SKU between a warehouse and a store warehouse, with an optional
 * APLC_RESERVE.
 */
namespace EltevanEntitiyLibrarySc
{
    public class SHIPMENT_PLAN
    {
        public long ID { get; set; }
        public long? SKU_ID { get; set; }
        public long? WH_ID { get; set; }
        public long? STORE_WH_ID { get; set; }
        public int END_INV { get; set; }
        public int? APLC_RESERVE { get; set; }
    }
}
