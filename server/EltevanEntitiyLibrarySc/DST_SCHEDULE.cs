/*
 * A DST_SCHEDULE row: a required SABLON_ID, an optional DSTGROUP_ID, a DAYS string, a nullable
 * start time and recurrence, and the ACTIVE, SEND_ERP and PRL_EXEC flags.
 */
namespace EltevanEntitiyLibrarySc
{
    public class DST_SCHEDULE
    {
        public long ID { get; set; }
        public long SABLON_ID { get; set; }
        public long? DSTGROUP_ID { get; set; }
        public string DESCRIPTION { get; set; }
        public string DAYS { get; set; }
        public System.DateTime? START_TIME { get; set; }
        public int? RECUR_TIME { get; set; }
        public bool ACTIVE { get; set; }
        public bool SEND_ERP { get; set; }
        public bool PRL_EXEC { get; set; }
    }
}
