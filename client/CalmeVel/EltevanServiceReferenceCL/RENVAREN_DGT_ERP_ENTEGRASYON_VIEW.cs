/*
 * Pairs a K_ and an H_ depot, each with id and code, with an ITEM_ID text and a MIKTAR quantity.
 * These rows are returned by getErpEntegrasyonVeri.
 */
using System.Runtime.Serialization;

namespace CalmeVel.EltevanServiceReferenceCL {
    [DataContract(Name="RENVAREN_DGT_ERP_ENTEGRASYON_VIEW", Namespace="http://schemas.datacontract.org/2004/07/EltevanSurrogateLibrary.Dagitim")]
    public class RENVAREN_DGT_ERP_ENTEGRASYON_VIEW {
        [DataMember] public long K_DEPO_ID { get; set; }
        [DataMember] public string K_DEPO_CODE { get; set; }
        [DataMember] public long H_DEPO_ID { get; set; }
        [DataMember] public string H_DEPO_CODE { get; set; }
        [DataMember] public string ITEM_ID { get; set; }
        [DataMember] public int MIKTAR { get; set; }
    }
}
