/*
 * Adds no members to ENUM_MASTER; only its contract name and namespace differ on the wire.
 */
using System.Runtime.Serialization;

namespace CalmeVel.EltevanServiceReferenceCL {
    [DataContract(Name="ENUM_MASTER_S", Namespace="http://schemas.datacontract.org/2004/07/EltevanSurrogateLibrary.Genel")]
    public class ENUM_MASTER_S : ENUM_MASTER {
    }
}
