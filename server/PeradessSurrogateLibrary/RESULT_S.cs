/*
 * The outcome of one item: a success flag with a name and a note. MatchTwoRecord returns a list of
 * these.
 */
using System.Runtime.Serialization;

namespace PeradessSurrogateLibrary
{
    [DataContract]
    public class RESULT_S
    {
        [DataMember]
        public bool RSLT { get; set; }
        [DataMember]
        public string NAME { get; set; }
        [DataMember]
        public string NOTE { get; set; }
    }
}
