/*
 * An integer FORBIDDEN value for an option in a warehouse, season and company, with an optional
 * REC_DATE, DST_ID and USER_ID.
 */
namespace EltevanEntitiyLibrarySc
{
    public class STRMTR_COM
    {
        public long ID { get; set; }
        public long OPTION_ID { get; set; }
        public long WH_ID { get; set; }
        public long SEASON_ID { get; set; }
        public long COMPANY_ID { get; set; }
        public int FORBIDDEN { get; set; }
        public System.DateTime? REC_DATE { get; set; }
        public long? DST_ID { get; set; }
        public long? USER_ID { get; set; }
    }
}
