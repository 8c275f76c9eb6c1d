/*
 * Carries one rule row over the service as a data contract: company, season, product and
 * SAME_PRODUCT_ID ids, plus three nullable limits.
 */
using System.Runtime.Serialization;

namespace CalmeVel.EltevanServiceReferenceCL {
    /// <summary>
    /// Name and Namespace must match the server's contract; otherwise the members are not matched
    /// when the row is read.
    /// </summary>
    [DataContract(Name="SAFETYSTOCK_RULES", Namespace="http://schemas.datacontract.org/2004/07/EltevanEntitiyLibrarySc")]
    public class SAFETYSTOCK_RULES {
        [DataMember] public long COMPANY_ID { get; set; }
        [DataMember] public long SEASON_ID { get; set; }
        [DataMember] public long PRODUCT_ID { get; set; }
        [DataMember] public long SAME_PRODUCT_ID { get; set; }
        /// <summary>
        /// These three are nullable, so a row can omit a value and it goes over the wire as nil.
        /// </summary>
        [DataMember] public long? SALES_QTY_MIN { get; set; }
        [DataMember] public int? ENOUGH_DAYS_MIN { get; set; }
        [DataMember] public int? ENOUGH_DAYS_MAX { get; set; }
    }
}
