using System.Runtime.Serialization;

namespace EltevanSurrogateLibrary.Genel
{
    /// <summary>
    /// A main group (the MAINGROUP enum's value).
    /// </summary>
    [DataContract]
    public class MAINGROUP_S
    {
        [DataMember] public long ID { get; set; }
        [DataMember] public string CODE { get; set; }
        [DataMember] public string NAME { get; set; }
    }
}
