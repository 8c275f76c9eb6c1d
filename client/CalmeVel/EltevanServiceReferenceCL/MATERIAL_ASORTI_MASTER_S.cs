/*
 * Master row with company, code and name, two optional enum master and value pairs each kept as id
 * plus code, and an optional QUANTITY. A detail row can refer back to it through its MASTER_ID.
 */
using System.Runtime.Serialization;

namespace CalmeVel.EltevanServiceReferenceCL {
    [DataContract(Name="MATERIAL_ASORTI_MASTER_S", Namespace="http://schemas.datacontract.org/2004/07/EltevanSurrogateLibrary.Genel")]
    public class MATERIAL_ASORTI_MASTER_S {
        [DataMember] public long ID { get; set; }
        [DataMember] public long COMPANY_ID { get; set; }
        [DataMember] public string COMPANY_CODE { get; set; }
        [DataMember] public string CODE { get; set; }
        [DataMember] public string NAME { get; set; }
        /// <summary>
        /// Each pair is kept twice, once as a nullable id and once as code text, and nothing here
        /// keeps the two in step.
        /// </summary>
        [DataMember] public long? ENUM_MASTER1_ID { get; set; }
        [DataMember] public string ENUM_MASTER1_CODE { get; set; }
        [DataMember] public long? ENUM_VALUE1_ID { get; set; }
        [DataMember] public string ENUM_VALUE1_CODE { get; set; }
        [DataMember] public long? ENUM_MASTER2_ID { get; set; }
        [DataMember] public string ENUM_MASTER2_CODE { get; set; }
        [DataMember] public long? ENUM_VALUE2_ID { get; set; }
        [DataMember] public string ENUM_VALUE2_CODE { get; set; }
        /// <summary>
        /// Nullable, so a missing quantity stays null instead of reading as 0.
        /// </summary>
        [DataMember] public int? QUANTITY { get; set; }
    }
}
