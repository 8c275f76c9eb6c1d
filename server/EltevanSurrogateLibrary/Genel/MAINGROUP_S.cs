/*
 * Carries a main group as a long ID and its NAME text.
 */
using System.Runtime.Serialization;

namespace EltevanSurrogateLibrary.Genel
{
    [DataContract]
    public class MAINGROUP_S
    {
        [DataMember]
        public long ID { get; set; }
        [DataMember]
        public string NAME { get; set; }
    }
}
