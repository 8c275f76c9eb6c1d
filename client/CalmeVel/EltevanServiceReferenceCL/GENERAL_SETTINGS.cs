/*
 * A setting that getGeneralSettings reads by code. It holds an ID, the CODE, and its value as the
 * string VALUE_STR.
 */
using System.Runtime.Serialization;

namespace CalmeVel.EltevanServiceReferenceCL {
    [DataContract(Name="GENERAL_SETTINGS", Namespace="http://schemas.datacontract.org/2004/07/EltevanEntitiyLibrarySc")]
    public class GENERAL_SETTINGS {
        [DataMember] public long ID { get; set; }
        [DataMember] public string CODE { get; set; }
        [DataMember] public string VALUE_STR { get; set; }
    }
}
