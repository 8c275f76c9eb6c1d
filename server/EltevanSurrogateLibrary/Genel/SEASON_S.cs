using System;
using System.Runtime.Serialization;

namespace EltevanSurrogateLibrary.Genel
{
    [DataContract]
    public class SEASON_S
    {
        [DataMember]
        public long ID { get; set; }
        [DataMember]
        public string CODE { get; set; }
        [DataMember]
        public DateTime? STARTDATE { get; set; }
        [DataMember]
        public DateTime? ENDDATE { get; set; }
        [DataMember]
        public int H_PPW { get; set; }
        [DataMember]
        public int SHELF_LIFE { get; set; }
        [DataMember]
        public int SALES_MIN_RULE { get; set; }
        [DataMember]
        public int VSP { get; set; }
    }
}
