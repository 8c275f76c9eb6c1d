/*
 * One row of the result of CalculateSafetyStock: a product and a sales product, with day count,
 * sales quantity, daily sales and the SS_MIN and SS_MAX values.
 */
using System.Runtime.Serialization;

namespace CalmeVel.EltevanServiceReferenceCL {
    [DataContract(Name="PRODUCT_DAY_S", Namespace="http://schemas.datacontract.org/2004/07/EltevanSurrogateLibrary.Dagitim")]
    public class PRODUCT_DAY_S {
        [DataMember] public long PRODUCT_ID { get; set; }
        [DataMember] public long SALES_PRODUCT_ID { get; set; }
        [DataMember] public int DAYS { get; set; }
        [DataMember] public long SALES_QTY { get; set; }
        /// <summary>
        /// DAILY_SALES is the only fractional member; the other numbers are integers.
        /// </summary>
        [DataMember] public double DAILY_SALES { get; set; }
        [DataMember] public long SS_MIN { get; set; }
        [DataMember] public long SS_MAX { get; set; }
    }
}
