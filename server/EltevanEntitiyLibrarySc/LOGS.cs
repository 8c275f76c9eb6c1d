/*
 * A note tied to row MASTER_ID of the table named in TABLE_NAME.
 */
namespace EltevanEntitiyLibrarySc
{
    public class LOGS
    {
        public long ID { get; set; }
        public long MASTER_ID { get; set; }
        public string TABLE_NAME { get; set; }
        public string NOTE { get; set; }
    }
}
