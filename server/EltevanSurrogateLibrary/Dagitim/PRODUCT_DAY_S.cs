using System.Runtime.Serialization;

namespace EltevanSurrogateLibrary.Dagitim
{
    /// <summary>A product's safety stock: its sales over the period's days and the minimum and maximum stock its rule gives.</summary>
    [DataContract]
    public class PRODUCT_DAY_S
    {
        [DataMember] public long PRODUCT_ID { get; set; }
        [DataMember] public long SALES_PRODUCT_ID { get; set; }
        [DataMember] public int DAYS { get; set; }
        [DataMember] public long SALES_QTY { get; set; }
        [DataMember] public double DAILY_SALES { get; set; }
        [DataMember] public long SS_MIN { get; set; }
        [DataMember] public long SS_MAX { get; set; }
    }
}
