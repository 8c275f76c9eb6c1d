using System;

namespace EltevanEntitiyLibrarySc
{
    public class SEASON
    {
        public long ID { get; set; }
        public string CODE { get; set; }
        public int H_PPW { get; set; }
        public int SHELF_LIFE { get; set; }
        public int SALES_MIN_RULE { get; set; }
        public int VSP { get; set; }
        public DateTime? STARTDATE { get; set; }
        public DateTime? ENDDATE { get; set; }
    }
}
