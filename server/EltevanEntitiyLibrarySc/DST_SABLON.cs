/*
 * DST_SABLON row: a description plus integer type and method codes.
 */
namespace EltevanEntitiyLibrarySc
{
    public class DST_SABLON
    {
        public long ID { get; set; }
        public string DESCRIPTION { get; set; }
        public int DST_TYPE { get; set; }
        public int DST_METHOD { get; set; }
    }
}
