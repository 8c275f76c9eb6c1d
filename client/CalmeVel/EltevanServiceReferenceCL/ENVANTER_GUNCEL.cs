/*
 * A stock row together with its material and location, as returned by getEnvanterGuncelFiltre,
 * getEnvanterGuncelFiltreTrTo, getKaynakEnvanterPo and getSiparisToplama. It carries an INVENTORY
 * record, a MATERIAL_S, the warehouse ID, optional store, channel, store-type and region IDs, and
 * int totals. envanter and material are nested objects, so either can arrive null.
 */
using System.Runtime.Serialization;

namespace CalmeVel.EltevanServiceReferenceCL {
    [DataContract(Name="ENVANTER_GUNCEL", Namespace="http://schemas.datacontract.org/2004/07/EltevanSurrogateLibrary.Envanter")]
    public class ENVANTER_GUNCEL {
        [DataMember] public INVENTORY envanter { get; set; }
        [DataMember] public MATERIAL_S material { get; set; }
        [DataMember] public long WH_ID { get; set; }
        [DataMember] public long? STORE_ID { get; set; }
        [DataMember] public int NET_MIKTAR { get; set; }
        [DataMember] public long? SALES_CHANNEL_ID { get; set; }
        [DataMember] public long? STORE_TYPE_ID { get; set; }
        [DataMember] public long? REGION_ID { get; set; }
        [DataMember] public int STR_QTY { get; set; }
        [DataMember] public int DGT_GIREN { get; set; }
        [DataMember] public int DGT_CIKAN { get; set; }
        [DataMember] public int TOP_SIP { get; set; }
        [DataMember] public int TOP_SEVK { get; set; }
    }
}
