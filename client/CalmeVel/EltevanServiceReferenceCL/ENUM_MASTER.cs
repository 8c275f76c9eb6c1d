/*
 * A head record with ID, CODE, ATTRIBUTE and ENUM_TABLE_NAME. ENUM_MASTER_S extends it under
 * another data-contract namespace.
 */
using System.Runtime.Serialization;

namespace CalmeVel.EltevanServiceReferenceCL {
    [DataContract(Name="ENUM_MASTER", Namespace="http://schemas.datacontract.org/2004/07/EltevanEntitiyLibrarySc")]
    public class ENUM_MASTER {
        [DataMember] public long ID { get; set; }
        [DataMember] public string CODE { get; set; }
        [DataMember] public string ATTRIBUTE { get; set; }
        [DataMember] public string ENUM_TABLE_NAME { get; set; }
    }
}
