/*
 * Carries a single field name across the service under the Butce contract namespace; the wire
 * binding comes from the explicit contract name.
 */
using System.Runtime.Serialization;

namespace CalmeVel.EltevanServiceReferenceCL {
    [DataContract(Name="KirilimSurrogate", Namespace="http://schemas.datacontract.org/2004/07/EltevanSurrogateLibrary.Butce")]
    public class KirilimSurrogate {
        [DataMember] public string FIELD_NAME { get; set; }
    }
}
