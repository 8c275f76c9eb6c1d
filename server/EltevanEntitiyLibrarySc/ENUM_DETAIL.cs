/*
 * An enumeration value row with display text and codes.
 */
namespace EltevanEntitiyLibrarySc
{
    public class ENUM_DETAIL
    {
        public long ID { get; set; }
        public long MASTER_ID { get; set; }
        public long? VALUE_ID { get; set; }
        public string VALUE_DISPLAY { get; set; }
        public string CODE { get; set; }
        public string VALUE_CODE { get; set; }
        /// <summary>
        /// Not virtual, so EF6 never lazy-loads it; it is filled only through Include or by
        /// entities already tracked.
        /// </summary>
        public ENUM_MASTER ENUM_HEAD { get; set; }
    }
}
