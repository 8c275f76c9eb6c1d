/*
 * A description line under a QC_INLINE_MASTER record via MASTER_ID.
 */
namespace EltevanEntitiyLibrarySc
{
    public class QC_INLINE_DETAIL
    {
        public long ID { get; set; }
        public long MASTER_ID { get; set; }
        public string DESCRIPTION { get; set; }
    }
}
