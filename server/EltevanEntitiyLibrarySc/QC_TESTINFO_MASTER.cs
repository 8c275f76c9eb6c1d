/*
 * A test-info header with a code and a name.
 */
namespace EltevanEntitiyLibrarySc
{
    public class QC_TESTINFO_MASTER
    {
        public long ID { get; set; }
        public string CODE { get; set; }
        public string NAME { get; set; }
    }
}
