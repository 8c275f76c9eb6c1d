namespace EltevanEntitiyLibrarySc
{
    public class CALENDAR
    {
        public long ID { get; set; }
        public System.DateTime DATE { get; set; }
        public int? MERCH_WEEK { get; set; }
        public int? MERCH_YEAR { get; set; }
        public string MONTH_NAME { get; set; }
    }
}
