/*
 * Gives an optional QTY for a combination of three material attributes, each kept as id plus text;
 * it is handled by the parcel-limit calls.
 */
using System.Runtime.Serialization;

namespace CalmeVel.EltevanServiceReferenceCL {
    [DataContract(Name="PARCEL_LIMIT_S", Namespace="http://schemas.datacontract.org/2004/07/EltevanSurrogateLibrary.Dagitim")]
    public class PARCEL_LIMIT_S {
        [DataMember] public long ID { get; set; }
        /// <summary>
        /// The attribute ids are plain longs and arrive as 0 when unset, while QTY alone is
        /// nullable.
        /// </summary>
        [DataMember] public long MATERIAL_ATTRIBUTE1_ID { get; set; }
        [DataMember] public string MATERIAL_ATTRIBUTE1 { get; set; }
        [DataMember] public long MATERIAL_ATTRIBUTE2_ID { get; set; }
        [DataMember] public string MATERIAL_ATTRIBUTE2 { get; set; }
        [DataMember] public long MATERIAL_ATTRIBUTE3_ID { get; set; }
        [DataMember] public string MATERIAL_ATTRIBUTE3 { get; set; }
        [DataMember] public int? QTY { get; set; }
    }
}
