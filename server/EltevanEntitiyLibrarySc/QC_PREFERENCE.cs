/*
 * A quality-control preference with a code and a name.
 */
namespace EltevanEntitiyLibrarySc
{
    public class QC_PREFERENCE
    {
        public long ID { get; set; }
        public string CODE { get; set; }
        public string NAME { get; set; }
    }
}
