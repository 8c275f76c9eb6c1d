/*
 * Carries one row of a long ID and a CODE text over a data contract.
 */
using System.Runtime.Serialization;

namespace EltevanSurrogateLibrary.Dagitim
{
    [DataContract]
    public class tMarka
    {
        [DataMember]
        public long ID { get; set; }
        [DataMember]
        public string CODE { get; set; }
    }
}
