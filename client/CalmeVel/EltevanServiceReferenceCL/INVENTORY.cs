/*
 * Holds one stock record of a product in a warehouse. ID, WH_ID and PRODUCT_ID are required longs,
 * while SEASON_ID, ASORTI_ID and ASORTI_DETAIL_ID are optional. Every quantity and ratio is a
 * nullable decimal, so a figure can be absent rather than zero. ENVANTER_GUNCEL carries one of
 * these under envanter.
 */
using System.Runtime.Serialization;

namespace CalmeVel.EltevanServiceReferenceCL {
    // A stock row.
    [DataContract(Name="INVENTORY", Namespace="http://schemas.datacontract.org/2004/07/EltevanEntitiyLibrarySc")]
    public class INVENTORY {
        [DataMember] public long ID { get; set; }
        [DataMember] public long WH_ID { get; set; }
        [DataMember] public long PRODUCT_ID { get; set; }
        [DataMember] public long? SEASON_ID { get; set; }
        [DataMember] public long? ASORTI_ID { get; set; }
        [DataMember] public long? ASORTI_DETAIL_ID { get; set; }
        [DataMember] public decimal? INV { get; set; }
        [DataMember] public decimal? SHIP_INV { get; set; }
        [DataMember] public decimal? IN_QTY { get; set; }
        [DataMember] public decimal? SALES_QTY { get; set; }
        [DataMember] public decimal? OPTION_STR_RATIO { get; set; }
        [DataMember] public decimal? ASORTI_FRACTURE { get; set; }
        [DataMember] public decimal? OPTION_AF { get; set; }
    }
}
