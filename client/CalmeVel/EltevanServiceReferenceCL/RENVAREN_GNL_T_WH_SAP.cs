/*
 * Ties a warehouse id WH_ID to WERKS and LGORT text, with its own id, code and name, under the
 * EltevanEntitiyLibrarySc namespace.
 */
using System.Runtime.Serialization;

namespace CalmeVel.EltevanServiceReferenceCL {
    [DataContract(Name="RENVAREN_GNL_T_WH_SAP", Namespace="http://schemas.datacontract.org/2004/07/EltevanEntitiyLibrarySc")]
    public class RENVAREN_GNL_T_WH_SAP {
        [DataMember] public long ID { get; set; }
        [DataMember] public string CODE { get; set; }
        [DataMember] public string NAME { get; set; }
        [DataMember] public long WH_ID { get; set; }
        [DataMember] public string WERKS { get; set; }
        [DataMember] public string LGORT { get; set; }
    }
}
