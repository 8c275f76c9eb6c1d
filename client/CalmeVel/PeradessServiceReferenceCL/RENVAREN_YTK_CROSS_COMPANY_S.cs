/*
 * Pairs an ID with a COMPANY_ID and COMPANY_NAME. KULLANICI_ID is nullable, so a row can arrive
 * without one.
 */
using System.Runtime.Serialization;

namespace CalmeVel.PeradessServiceReferenceCL {
    [DataContract(Name="RENVAREN_YTK_CROSS_COMPANY_S", Namespace="http://schemas.datacontract.org/2004/07/EltevanSurrogateLibrary.Genel")]
    public class RENVAREN_YTK_CROSS_COMPANY_S {
        [DataMember] public long ID { get; set; }
        [DataMember] public long? KULLANICI_ID { get; set; }
        [DataMember] public long COMPANY_ID { get; set; }
        [DataMember] public string COMPANY_NAME { get; set; }
    }
}
