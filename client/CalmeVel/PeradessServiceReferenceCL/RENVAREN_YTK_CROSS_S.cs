/*
 * Carries only an ID, under the contract name and namespace the service declares.
 */
using System.Runtime.Serialization;

namespace CalmeVel.PeradessServiceReferenceCL {
    [DataContract(Name="RENVAREN_YTK_CROSS_S", Namespace="http://schemas.datacontract.org/2004/07/EltevanSurrogateLibrary.Genel")]
    public class RENVAREN_YTK_CROSS_S {
        [DataMember] public long ID { get; set; }
    }
}
