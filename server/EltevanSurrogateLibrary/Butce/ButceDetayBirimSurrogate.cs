/*
 * Carries one budget figure as a data contract: its ID, a double DEGER, a note and an optional
 * RENK_ID.
 */
using System.Runtime.Serialization;

namespace EltevanSurrogateLibrary.Butce
{
    [DataContract]
    public class ButceDetayBirimSurrogate
    {
        [DataMember]
        public long ID { get; set; }
        [DataMember]
        public double DEGER { get; set; }
        [DataMember]
        public string KUL_NOTU { get; set; }
        [DataMember]
        public int? RENK_ID { get; set; }
    }
}
