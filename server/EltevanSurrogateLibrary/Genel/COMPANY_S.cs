/*
 * Carries a company as its long ID with a NAME and a CODE text.
 */
using System.Runtime.Serialization;

namespace EltevanSurrogateLibrary.Genel
{
    [DataContract]
    public class COMPANY_S
    {
        [DataMember]
        public long ID { get; set; }
        [DataMember]
        public string NAME { get; set; }
        [DataMember]
        public string CODE { get; set; }
    }
}
