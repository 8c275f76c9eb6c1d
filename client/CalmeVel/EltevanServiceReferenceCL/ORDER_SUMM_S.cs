/*
 * One order summary row for a company and season, with group, gender, style, color and size text
 * and the store, ordering and shipped quantities. It is read per company by getOrderList, updated
 * by updateOrder, imported per company and deleted per season through deleteOrderSumm.
 */
using System.Runtime.Serialization;

namespace CalmeVel.EltevanServiceReferenceCL {
    [DataContract(Name="ORDER_SUMM_S", Namespace="http://schemas.datacontract.org/2004/07/EltevanSurrogateLibrary.Dagitim")]
    public class ORDER_SUMM_S {
        [DataMember] public long ID { get; set; }
        [DataMember] public long? COMPANY_ID { get; set; }
        [DataMember] public string COMPANY { get; set; }
        [DataMember] public long SEASON_ID { get; set; }
        [DataMember] public string SEASON { get; set; }
        [DataMember] public string MAINGROUP { get; set; }
        [DataMember] public string GENDER { get; set; }
        [DataMember] public long? STYLE_ID { get; set; }
        [DataMember] public string STYLE_CODE { get; set; }
        [DataMember] public string COLOR_CODE { get; set; }
        [DataMember] public string SIZE_CODE { get; set; }
        [DataMember] public long? WH_ID { get; set; }
        [DataMember] public string STORE { get; set; }
        [DataMember] public long? PRODUCT_ID { get; set; }
        /// <summary>
        /// ORDER_QTY and SHIP_QTY are plain ints, so a missing value reads as 0, and nothing here
        /// relates the two.
        /// </summary>
        [DataMember] public int ORDER_QTY { get; set; }
        [DataMember] public int SHIP_QTY { get; set; }
    }
}
