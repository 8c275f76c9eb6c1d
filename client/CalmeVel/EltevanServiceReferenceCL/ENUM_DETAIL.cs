/*
 * A row returned by getEnumDetail. It holds its own ID, a MASTER_ID, an optional VALUE_ID, and
 * three strings: VALUE_DISPLAY, CODE and VALUE_CODE.
 */
using System.Runtime.Serialization;

namespace CalmeVel.EltevanServiceReferenceCL {
    [DataContract(Name="ENUM_DETAIL", Namespace="http://schemas.datacontract.org/2004/07/EltevanEntitiyLibrarySc")]
    public class ENUM_DETAIL {
        [DataMember] public long ID { get; set; }
        [DataMember] public long MASTER_ID { get; set; }
        [DataMember] public long? VALUE_ID { get; set; }
        [DataMember] public string VALUE_DISPLAY { get; set; }
        [DataMember] public string CODE { get; set; }
        [DataMember] public string VALUE_CODE { get; set; }
    }
}
