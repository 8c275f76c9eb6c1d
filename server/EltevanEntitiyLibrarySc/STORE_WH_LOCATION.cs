/*
 * Links a store to a warehouse location by ID.
 */
namespace EltevanEntitiyLibrarySc
{
    public class STORE_WH_LOCATION
    {
        public long ID { get; set; }
        public long STORE_ID { get; set; }
        public long WH_LOCATION_ID { get; set; }
    }
}
