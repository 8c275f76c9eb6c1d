/*
 * One row returned by getGenelAyarlar. The service matches it by this contract name and namespace,
 * with ID, CODE and VALUE_STR.
 */
using System.Runtime.Serialization;

namespace CalmeVel.PeradessServiceReferenceCL {
    [DataContract(Name="GenelAyarlarSurrogate", Namespace="http://schemas.datacontract.org/2004/07/EltevanSurrogateLibrary.Butce")]
    public class GenelAyarlarSurrogate {
        [DataMember] public long ID { get; set; }
        [DataMember] public string CODE { get; set; }
        [DataMember] public string VALUE_STR { get; set; }
    }
}
