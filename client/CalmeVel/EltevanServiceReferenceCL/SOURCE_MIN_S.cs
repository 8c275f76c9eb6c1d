/*
 * A MIN_QTY rule for a store and company, narrowed by up to four material attributes and an
 * optional MAIN_SIZE. It has the same attribute and company layout as MAIN_SIZE_S, with a store in
 * place of the size, and it is handled by the source-minimum calls.
 */
using System.Runtime.Serialization;

namespace CalmeVel.EltevanServiceReferenceCL {
    [DataContract(Name="SOURCE_MIN_S", Namespace="http://schemas.datacontract.org/2004/07/EltevanSurrogateLibrary.Dagitim")]
    public class SOURCE_MIN_S {
        [DataMember] public long ID { get; set; }
        [DataMember] public long? MATERIAL_ATTRIBUTE1_ID { get; set; }
        [DataMember] public long? MATERIAL_ATTRIBUTE2_ID { get; set; }
        [DataMember] public long? MATERIAL_ATTRIBUTE3_ID { get; set; }
        [DataMember] public long? STORE_ID { get; set; }
        [DataMember] public int? MAIN_SIZE { get; set; }
        /// <summary>
        /// MIN_QTY is nullable, so a rule without a minimum stays null rather than 0.
        /// </summary>
        [DataMember] public int? MIN_QTY { get; set; }
        [DataMember] public string MATERIAL_ATTRIBUTE1 { get; set; }
        [DataMember] public string MATERIAL_ATTRIBUTE2 { get; set; }
        [DataMember] public string MATERIAL_ATTRIBUTE3 { get; set; }
        [DataMember] public long? MATERIAL_ATTRIBUTE4_ID { get; set; }
        [DataMember] public string MATERIAL_ATTRIBUTE4 { get; set; }
        [DataMember] public string STORE { get; set; }
        [DataMember] public long? COMPANY_ID { get; set; }
        [DataMember] public string COMPANY { get; set; }
    }
}
