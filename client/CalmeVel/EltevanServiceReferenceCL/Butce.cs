/*
 * A budget reply holding two arrays: KirilimSurrogate nodes under hiyerarsi and
 * RENVAREN_BUTCE_DETAY_BIRIM rows under rakamlar.
 */
using System.Runtime.Serialization;

namespace CalmeVel.EltevanServiceReferenceCL {
    [DataContract(Name="Butce", Namespace="http://schemas.datacontract.org/2004/07/EltevanSurrogateLibrary.Butce")]
    public class Butce {
        [DataMember] public KirilimSurrogate[] hiyerarsi { get; set; }
        [DataMember] public RENVAREN_BUTCE_DETAY_BIRIM[] rakamlar { get; set; }
    }
}
