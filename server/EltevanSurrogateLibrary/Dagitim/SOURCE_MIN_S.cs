using System.Runtime.Serialization;

namespace EltevanSurrogateLibrary.Dagitim
{
    [DataContract]
    public class SOURCE_MIN_S
    {
        [DataMember]
        public long ID { get; set; }
        [DataMember]
        public long? MATERIAL_ATTRIBUTE1_ID { get; set; }
        [DataMember]
        public long? MATERIAL_ATTRIBUTE2_ID { get; set; }
        [DataMember]
        public long? MATERIAL_ATTRIBUTE3_ID { get; set; }
        [DataMember]
        public long? STORE_ID { get; set; }
        [DataMember]
        public int? MAIN_SIZE { get; set; }
        [DataMember]
        public int? MIN_QTY { get; set; }
    }
}
