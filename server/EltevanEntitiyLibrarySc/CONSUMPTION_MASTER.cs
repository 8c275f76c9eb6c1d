/*
 * A record tying a supplier to a season, identified by ID.
 */
namespace EltevanEntitiyLibrarySc
{
    public class CONSUMPTION_MASTER
    {
        public long ID { get; set; }
        public long SUPPLIER_ID { get; set; }
        public long SEASON_ID { get; set; }
    }
}
