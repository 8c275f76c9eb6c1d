/*
 * A min and max quantity limit for a store, company and season, narrowed by up to five material
 * attributes and by product code, option and size text. The client reads, inserts, updates,
 * deletes and imports these rows through the min-max limit calls.
 */
using System.Runtime.Serialization;

namespace CalmeVel.EltevanServiceReferenceCL {
    [DataContract(Name="MINMAX_LIMIT_S", Namespace="http://schemas.datacontract.org/2004/07/EltevanSurrogateLibrary.Dagitim")]
    public class MINMAX_LIMIT_S {
        [DataMember] public long ID { get; set; }
        [DataMember] public long? STORE_ID { get; set; }
        [DataMember] public string STORE_CODE { get; set; }
        [DataMember] public string STORE { get; set; }
        [DataMember] public long? COMPANY_ID { get; set; }
        [DataMember] public string COMPANY { get; set; }
        [DataMember] public long? SEASON_ID { get; set; }
        [DataMember] public string SEASON { get; set; }
        [DataMember] public long? MATERIAL_ATTRIBUTE1_ID { get; set; }
        [DataMember] public string MATERIAL_ATTRIBUTE1 { get; set; }
        [DataMember] public long? MATERIAL_ATTRIBUTE2_ID { get; set; }
        [DataMember] public string MATERIAL_ATTRIBUTE2 { get; set; }
        [DataMember] public long? MATERIAL_ATTRIBUTE3_ID { get; set; }
        [DataMember] public string MATERIAL_ATTRIBUTE3 { get; set; }
        [DataMember] public long? MATERIAL_ATTRIBUTE4_ID { get; set; }
        [DataMember] public string MATERIAL_ATTRIBUTE4 { get; set; }
        /// <summary>
        /// The fifth attribute has an id but no matching text member, unlike the first four.
        /// </summary>
        [DataMember] public long? MATERIAL_ATTRIBUTE5_ID { get; set; }
        [DataMember] public string PRODUCT_CODE { get; set; }
        [DataMember] public string OPTION { get; set; }
        [DataMember] public string SIZE { get; set; }
        /// <summary>
        /// MIN_QTY and MAX_QTY are plain ints, so they are never null, and nothing here checks
        /// their order.
        /// </summary>
        [DataMember] public int MIN_QTY { get; set; }
        [DataMember] public int MAX_QTY { get; set; }
    }
}
