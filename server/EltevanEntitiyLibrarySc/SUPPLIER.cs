/*
 * A supplier row with an optional owning company.
 */
namespace EltevanEntitiyLibrarySc
{
    public class SUPPLIER
    {
        public long ID { get; set; }
        public long? COMPANY_ID { get; set; }
    }
}
