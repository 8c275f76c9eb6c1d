namespace EltevanEntitiyLibrarySc
{
    public class ENUM_DETAIL
    {
        public long ID { get; set; }
        public long MASTER_ID { get; set; }
        public long? VALUE_ID { get; set; }
        public string VALUE_DISPLAY { get; set; }
    }
}
