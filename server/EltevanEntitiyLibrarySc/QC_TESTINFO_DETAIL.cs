/*
 * A named, described test item under a QC_TESTINFO_MASTER row, with its own DETAIL_ID.
 */
namespace EltevanEntitiyLibrarySc
{
    public class QC_TESTINFO_DETAIL
    {
        public long ID { get; set; }
        public long MASTER_ID { get; set; }
        public long DETAIL_ID { get; set; }
        public string NAME { get; set; }
        public string DESCRIPTION { get; set; }
    }
}
