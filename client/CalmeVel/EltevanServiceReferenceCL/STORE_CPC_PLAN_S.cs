/*
 * A store capacity plan row for a season: a store, three material attributes as id plus value
 * text, a merchandise year, month and week, and QTY, SKU_QTY and CPC_LIMIT. The initial plan is
 * read by cid, or by cid and store through the client's plan calls, and each row is updated one at
 * a time.
 */
using System.Runtime.Serialization;

namespace CalmeVel.EltevanServiceReferenceCL {
    [DataContract(Name="STORE_CPC_PLAN_S", Namespace="http://schemas.datacontract.org/2004/07/EltevanSurrogateLibrary.Dagitim")]
    public class STORE_CPC_PLAN_S {
        [DataMember] public long ID { get; set; }
        [DataMember] public long? COMPANY_ID { get; set; }
        [DataMember] public string COMPANY { get; set; }
        [DataMember] public long SEASON_ID { get; set; }
        [DataMember] public long? STORE_ID { get; set; }
        [DataMember] public string STORE { get; set; }
        [DataMember] public string STORE_CODE { get; set; }
        [DataMember] public long? MATERIAL_ATTRIBUTE1_ID { get; set; }
        [DataMember] public long? MATERIAL_ATTRIBUTE2_ID { get; set; }
        [DataMember] public long? MATERIAL_ATTRIBUTE3_ID { get; set; }
        [DataMember] public string MATERIAL_ATTRIBUTE1_VAL { get; set; }
        [DataMember] public string MATERIAL_ATTRIBUTE2_VAL { get; set; }
        [DataMember] public string MATERIAL_ATTRIBUTE3_VAL { get; set; }
        /// <summary>
        /// MERCH_YEAR and MERCH_WEEK are 16-bit shorts while MERCH_MONTH is an int, so a year or
        /// week outside the short range cannot be deserialized.
        /// </summary>
        [DataMember] public short? MERCH_YEAR { get; set; }
        [DataMember] public int? MERCH_MONTH { get; set; }
        [DataMember] public short? MERCH_WEEK { get; set; }
        [DataMember] public string MONTH { get; set; }
        /// <summary>
        /// These three quantities are nullable, and nothing here compares QTY with CPC_LIMIT.
        /// </summary>
        [DataMember] public int? QTY { get; set; }
        [DataMember] public int? SKU_QTY { get; set; }
        [DataMember] public int? CPC_LIMIT { get; set; }
    }
}
