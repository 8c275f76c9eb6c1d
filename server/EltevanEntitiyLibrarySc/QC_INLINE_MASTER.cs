/*
 * A record dated TARIH for an OPTION_ID, SAFHA_ID, SEZON_ID and TEDARIKCI_ID, with a USER_ID;
 * every field but ID is nullable.
 */
namespace EltevanEntitiyLibrarySc
{
    public class QC_INLINE_MASTER
    {
        public long ID { get; set; }
        public System.DateTime? TARIH { get; set; }
        public long? OPTION_ID { get; set; }
        public long? SAFHA_ID { get; set; }
        public long? SEZON_ID { get; set; }
        public long? TEDARIKCI_ID { get; set; }
        public int? USER_ID { get; set; }
    }
}
