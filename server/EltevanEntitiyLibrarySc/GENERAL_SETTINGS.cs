/*
 * A setting row pairing a CODE with a string value.
 */
namespace EltevanEntitiyLibrarySc
{
    public class GENERAL_SETTINGS
    {
        public long ID { get; set; }
        public string CODE { get; set; }
        public string VALUE_STR { get; set; }
    }
}
