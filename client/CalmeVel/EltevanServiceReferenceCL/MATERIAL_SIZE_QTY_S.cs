/*
 * Carries the editable part of a size plan row back to the service through updateDgtMinMax. It has
 * the same ids, enum pairs, MIN, MAX and OPT quantities and ORDER_VAL as MATERIAL_SIZE_PLN_S,
 * without its display texts, MAIN_SIZE or SIZE_ORDER. The importMaterialSizeQty call is named
 * after it, though it takes raw object[][] data.
 */
using System.Runtime.Serialization;

namespace CalmeVel.EltevanServiceReferenceCL {
    [DataContract(Name="MATERIAL_SIZE_QTY_S", Namespace="http://schemas.datacontract.org/2004/07/EltevanSurrogateLibrary.Dagitim")]
    public class MATERIAL_SIZE_QTY_S {
        [DataMember] public long ID { get; set; }
        [DataMember] public string CODE { get; set; }
        [DataMember] public string NAME { get; set; }
        [DataMember] public long COMPANY_ID { get; set; }
        [DataMember] public long SEASON_ID { get; set; }
        [DataMember] public long SIZE_ID { get; set; }
        [DataMember] public long ENUM_MASTER1_ID { get; set; }
        [DataMember] public long ENUM_MASTER2_ID { get; set; }
        [DataMember] public long ENUM_MASTER3_ID { get; set; }
        [DataMember] public long ENUM_VALUE1_ID { get; set; }
        [DataMember] public long ENUM_VALUE2_ID { get; set; }
        [DataMember] public long ENUM_VALUE3_ID { get; set; }
        /// <summary>
        /// All four quantities are plain ints, so a value the caller never sets is sent as 0.
        /// </summary>
        [DataMember] public int MIN_QTY { get; set; }
        [DataMember] public int MAX_QTY { get; set; }
        [DataMember] public int OPT_QTY { get; set; }
        [DataMember] public int ORDER_VAL { get; set; }
    }
}
