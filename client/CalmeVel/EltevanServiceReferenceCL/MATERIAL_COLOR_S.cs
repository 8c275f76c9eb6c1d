/*
 * Id, code and ADI text for a color under the Material contract namespace. The wire name comes
 * from the explicit contract Name.
 */
using System.Runtime.Serialization;

namespace CalmeVel.EltevanServiceReferenceCL {
    [DataContract(Name="MATERIAL_COLOR_S", Namespace="http://schemas.datacontract.org/2004/07/EltevanSurrogateLibrary.Material")]
    public class MATERIAL_COLOR_S {
        [DataMember] public long ID { get; set; }
        [DataMember] public string CODE { get; set; }
        [DataMember] public string ADI { get; set; }
    }
}
