/*
 * The head record of a distribution: its ID, DST_METHOD as a plain int, an optional user ID and
 * record date, and the nullable ERP_ONAY flag.
 */
using System;
using System.Runtime.Serialization;

namespace CalmeVel.EltevanServiceReferenceCL {
    [DataContract(Name="DST_MASTER", Namespace="http://schemas.datacontract.org/2004/07/EltevanEntitiyLibrarySc")]
    public class DST_MASTER {
        [DataMember] public long ID { get; set; }
        [DataMember] public int DST_METHOD { get; set; }
        [DataMember] public long? USER_ID { get; set; }
        [DataMember] public DateTime? REC_DATE { get; set; }
        [DataMember] public bool? ERP_ONAY { get; set; }
    }
}
