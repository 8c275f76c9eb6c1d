/*
 * Pairs a KULLANICI_ID with a COMPANY_ID.
 */
namespace EltevanEntitiyLibrarySc
{
    public class YTK_CROSS_COMPANY
    {
        public long ID { get; set; }
        public long? KULLANICI_ID { get; set; }
        public long COMPANY_ID { get; set; }
    }
}
