using System.Runtime.Serialization;

namespace PeradessSurrogateLibrary
{
    /// <summary>A row of ours (PRINCIPAL_ID) matched to a row of the remote system (MATCH_ID) in an enum table.</summary>
    [DataContract]
    public class MATCHING_S
    {
        [DataMember]
        public string TABLE_NAME { get; set; }
        [DataMember]
        public long PRINCIPAL_ID { get; set; }
        [DataMember]
        public long MATCH_ID { get; set; }
        [DataMember]
        public string NOTE { get; set; }
    }
}
