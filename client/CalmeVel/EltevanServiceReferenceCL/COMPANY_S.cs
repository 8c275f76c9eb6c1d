/*
 * A company as the service sends it, with three serialized members: the numeric ID, NAME and CODE.
 */
using System.Runtime.Serialization;

namespace CalmeVel.EltevanServiceReferenceCL {
    [DataContract(Name="COMPANY_S", Namespace="http://schemas.datacontract.org/2004/07/EltevanSurrogateLibrary.Genel")]
    public class COMPANY_S {
        [DataMember] public long ID { get; set; }
        [DataMember] public string NAME { get; set; }
        [DataMember] public string CODE { get; set; }
    }
}
