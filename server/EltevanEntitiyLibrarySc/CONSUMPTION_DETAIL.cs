/*
 * A quantity, held as a double, of one option, grouped under a MASTER_ID.
 */
namespace EltevanEntitiyLibrarySc
{
    public class CONSUMPTION_DETAIL
    {
        public long ID { get; set; }
        public long MASTER_ID { get; set; }
        public long OPTION_ID { get; set; }
        public double QUANTITY { get; set; }
    }
}
