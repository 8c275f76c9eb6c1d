namespace EltevanEntitiyLibrarySc
{
    public class SENDING_LIMIT
    {
        public long ID { get; set; }
        public long MASTER_ID { get; set; }
        public long COMPANY_ID { get; set; }
        public long SEASON_ID { get; set; }
        public long MAINGROUP_ID { get; set; }
        public long CALENDAR_ID { get; set; }
        public int PERIOD_TYPE { get; set; }
        public int MAX_QTY { get; set; }
    }
}
