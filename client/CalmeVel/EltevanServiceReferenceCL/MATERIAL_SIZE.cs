/*
 * Id, code and name for a size, bound to the EltevanEntitiyLibrarySc namespace, which must match
 * the service's namespace character for character.
 */
using System.Runtime.Serialization;

namespace CalmeVel.EltevanServiceReferenceCL {
    [DataContract(Name="MATERIAL_SIZE", Namespace="http://schemas.datacontract.org/2004/07/EltevanEntitiyLibrarySc")]
    public class MATERIAL_SIZE {
        [DataMember] public long ID { get; set; }
        [DataMember] public string CODE { get; set; }
        [DataMember] public string NAME { get; set; }
    }
}
