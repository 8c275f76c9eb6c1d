/*
 * The reply of getGunlukDagitimRaporu: an array of RENVAREN_DGT_DETAY_VIEW rows under DETAY.
 */
using System.Runtime.Serialization;

namespace CalmeVel.EltevanServiceReferenceCL {
    [DataContract(Name="DagitimVeri", Namespace="http://schemas.datacontract.org/2004/07/EltevanEntityLibrary")]
    public class DagitimVeri {
        [DataMember] public RENVAREN_DGT_DETAY_VIEW[] DETAY { get; set; }
    }
}
