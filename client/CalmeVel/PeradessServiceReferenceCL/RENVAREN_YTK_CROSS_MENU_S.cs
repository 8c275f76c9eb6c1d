/*
 * Carries a MENU_ID with its MENU_KODU and MENU_ADI, plus a nullable KULLANICI_ID. Data members
 * travel by property name, so renaming MENU_KODU changes the wire.
 */
using System.Runtime.Serialization;

namespace CalmeVel.PeradessServiceReferenceCL {
    [DataContract(Name="RENVAREN_YTK_CROSS_MENU_S", Namespace="http://schemas.datacontract.org/2004/07/EltevanSurrogateLibrary.Genel")]
    public class RENVAREN_YTK_CROSS_MENU_S {
        [DataMember] public long ID { get; set; }
        [DataMember] public long? KULLANICI_ID { get; set; }
        [DataMember] public long MENU_ID { get; set; }
        [DataMember] public string MENU_KODU { get; set; }
        [DataMember] public string MENU_ADI { get; set; }
    }
}
