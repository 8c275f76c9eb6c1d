/*
 * The head of a distribution, whose ID DST_DETAIL and DST_FILTERS rows carry as MASTER_ID.
 */
namespace EltevanEntitiyLibrarySc
{
    public class DST_MASTER
    {
        public long ID { get; set; }
        public int DST_METHOD { get; set; }
        public long? USER_ID { get; set; }
        public System.DateTime? REC_DATE { get; set; }
        public bool? ERP_ONAY { get; set; }
    }
}
