/*
 * A company; its CODE is matched against import sheets and shown in lists.
 */
namespace EltevanEntitiyLibrarySc
{
    public class COMPANY
    {
        public long ID { get; set; }
        public string CODE { get; set; }
        public string NAME { get; set; }
    }
}
