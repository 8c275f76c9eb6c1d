/*
 * A calendar day as the service sends it. ID and DATE are always present. The day, week, month,
 * quarter and year numbers, their MERCH_ counterparts, SEASON_ID, LFL_DATE and HOLIDAY are all
 * nullable, so any of them may arrive empty.
 */
using System.Runtime.Serialization;

namespace CalmeVel.EltevanServiceReferenceCL {
    [DataContract(Name="CALENDAR_S", Namespace="http://schemas.datacontract.org/2004/07/EltevanSurrogateLibrary.Genel")]
    public class CALENDAR_S {
        [DataMember] public System.DateTime DATE { get; set; }
        [DataMember] public long ID { get; set; }
        [DataMember] public int? DAY { get; set; }
        [DataMember] public string DAY_NAME { get; set; }
        [DataMember] public int? WEEK { get; set; }
        [DataMember] public int? WEEK_DAY { get; set; }
        [DataMember] public int? MONTH { get; set; }
        [DataMember] public string MONTH_NAME { get; set; }
        [DataMember] public int? QUARTER { get; set; }
        [DataMember] public int? YEAR { get; set; }
        /// <summary>
        /// The MERCH_ members are a second set of day-to-year numbers beside the plain ones;
        /// nothing in this type keeps the two sets in step.
        /// </summary>
        [DataMember] public int? MERCH_DAY { get; set; }
        [DataMember] public int? MERCH_WEEK { get; set; }
        [DataMember] public int? MERCH_MONTH { get; set; }
        [DataMember] public int? MERCH_QUARTER { get; set; }
        [DataMember] public int? MERCH_YEAR { get; set; }
        [DataMember] public long? SEASON_ID { get; set; }
        [DataMember] public System.DateTime? LFL_DATE { get; set; }
        [DataMember] public bool? HOLIDAY { get; set; }
    }
}
