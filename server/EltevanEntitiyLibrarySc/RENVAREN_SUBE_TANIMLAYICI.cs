/*
 * A CODE and VALUE string pair attached to an optional SUBE_ID.
 */
namespace EltevanEntitiyLibrarySc
{
    public class RENVAREN_SUBE_TANIMLAYICI
    {
        public long ID { get; set; }
        public long? SUBE_ID { get; set; }
        public string CODE { get; set; }
        public string VALUE { get; set; }
    }
}
