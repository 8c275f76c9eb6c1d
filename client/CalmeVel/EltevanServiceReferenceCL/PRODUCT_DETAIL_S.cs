/*
 * Product details with option, style, size, color, season and main group ids and names. These rows
 * are returned by getProductsWithId and GetProductsWithCode. The ids are plain longs and read as 0
 * when absent.
 */
using System.Runtime.Serialization;

namespace CalmeVel.EltevanServiceReferenceCL {
    [DataContract(Name="PRODUCT_DETAIL_S", Namespace="http://schemas.datacontract.org/2004/07/EltevanSurrogateLibrary.Material")]
    public class PRODUCT_DETAIL_S {
        [DataMember] public long PRODUCT_ID { get; set; }
        [DataMember] public string PRODUCT_NAME { get; set; }
        [DataMember] public long SIZE_ID { get; set; }
        [DataMember] public string SIZE_NAME { get; set; }
        [DataMember] public long OPTION_ID { get; set; }
        [DataMember] public string OPTION_NAME { get; set; }
        [DataMember] public string COLOR_NAME { get; set; }
        [DataMember] public long STYLE_ID { get; set; }
        [DataMember] public string STYLE_NAME { get; set; }
        [DataMember] public long SEASON_ID { get; set; }
        [DataMember] public long MAINGROUP_ID { get; set; }
        [DataMember] public string MAINGROUP_NAME { get; set; }
    }
}
