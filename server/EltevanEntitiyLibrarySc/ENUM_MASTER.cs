/*
 * Enumeration header row; ENUM_DETAIL rows reference it through their ENUM_HEAD navigation.
 */
namespace EltevanEntitiyLibrarySc
{
    public class ENUM_MASTER
    {
        public long ID { get; set; }
        public string CODE { get; set; }
        public string ATTRIBUTE { get; set; }
        public string ENUM_TABLE_NAME { get; set; }
    }
}
