/*
 * The user record that getUser returns, bound to its own contract namespace. PASS travels like
 * every other member, and COMPANY_ID is nullable.
 */
using System.Runtime.Serialization;

namespace CalmeVel.PeradessServiceReferenceCL {
    [DataContract(Name="USER", Namespace="http://schemas.datacontract.org/2004/07/EltevanEntitiyLibrarySc")]
    public class USER {
        [DataMember] public long ID { get; set; }
        [DataMember] public long? COMPANY_ID { get; set; }
        [DataMember] public string CODE { get; set; }
        [DataMember] public string NAME { get; set; }
        [DataMember] public string USER_NAME { get; set; }
        [DataMember] public string PASS { get; set; }
    }
}
