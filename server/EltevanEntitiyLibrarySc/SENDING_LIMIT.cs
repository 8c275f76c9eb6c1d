/*
 * A sending-limit header for an optional company, season and period type.
 */
namespace EltevanEntitiyLibrarySc
{
    public class SENDING_LIMIT
    {
        public long ID { get; set; }
        public long? COMPANY_ID { get; set; }
        public long? SEASON_ID { get; set; }
        public int? PERIOD_TYPE { get; set; }
    }
}
