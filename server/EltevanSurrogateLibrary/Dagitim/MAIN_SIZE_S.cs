using System.Runtime.Serialization;

namespace EltevanSurrogateLibrary.Dagitim
{
    [DataContract]
    public class MAIN_SIZE_S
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
        public long? SIZE_ID { get; set; }
        [DataMember]
        public int? MAIN_SIZE { get; set; }
    }
}
