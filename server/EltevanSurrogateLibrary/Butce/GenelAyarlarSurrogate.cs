/*
 * Carries one settings row over a data contract: a long key, a code, and that code's value as
 * text.
 */
using System.Runtime.Serialization;

namespace EltevanSurrogateLibrary.Butce
{
    [DataContract]
    public class GenelAyarlarSurrogate
    {
        [DataMember]
        public long ID { get; set; }
        [DataMember]
        public string CODE { get; set; }
        [DataMember]
        public string VALUE_STR { get; set; }
    }
}
