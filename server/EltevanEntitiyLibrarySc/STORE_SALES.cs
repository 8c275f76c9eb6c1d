/*
 * Sales QTY and WEEK_COVERAGE of a SKU in a warehouse at an SHM_ID and an allocation level.
 */
namespace EltevanEntitiyLibrarySc
{
    public class STORE_SALES
    {
        public long ID { get; set; }
        public long SKU_ID { get; set; }
        public long WH_ID { get; set; }
        public int SHM_ID { get; set; }
        public int ALLOCATE_LEVEL { get; set; }
        public double QTY { get; set; }
        public double WEEK_COVERAGE { get; set; }
    }
}
