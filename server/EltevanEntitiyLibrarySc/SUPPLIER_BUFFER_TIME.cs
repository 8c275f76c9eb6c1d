/*
 * An optional integer TIME for a supplier.
 */
namespace EltevanEntitiyLibrarySc
{
    public class SUPPLIER_BUFFER_TIME
    {
        public long ID { get; set; }
        public long SUPPLIER_ID { get; set; }
        public int? TIME { get; set; }
    }
}
