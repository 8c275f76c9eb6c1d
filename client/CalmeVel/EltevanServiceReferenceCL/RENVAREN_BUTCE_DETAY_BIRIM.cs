/*
 * Four members, three int ids and a double DEGER value, under the EltevanEntitiyLibrarySc
 * namespace, which must match the service's namespace exactly.
 */
using System.Runtime.Serialization;

namespace CalmeVel.EltevanServiceReferenceCL {
    [DataContract(Name="RENVAREN_BUTCE_DETAY_BIRIM", Namespace="http://schemas.datacontract.org/2004/07/EltevanEntitiyLibrarySc")]
    public class RENVAREN_BUTCE_DETAY_BIRIM {
        [DataMember] public int DETAY_SIRA_ID { get; set; }
        [DataMember] public int DETAY_DONEM_SIRA_ID { get; set; }
        [DataMember] public int DEGERLER_ID { get; set; }
        [DataMember] public double DEGER { get; set; }
    }
}
