using System.Runtime.Serialization;

namespace CalmeVel.EltevanServiceReferenceCL {
    // The distribution method; the screen's names for the need (moving average) and order methods travel as the server's.
    [DataContract(Name="DagitimYontemiTipi", Namespace="http://schemas.datacontract.org/2004/07/EltevanSurrogateLibrary")]
    public enum DagitimYontemiTipi {
        [EnumMember(Value="IhtiyacHesabiMA")] IHTIYAC_HESABINA,
        [EnumMember(Value="SipariseGore")] SIPARISEGORE,
        [EnumMember] AsortiliRPT,
        [EnumMember] SiparisToplama,
        [EnumMember] PERFORMANS,
        [EnumMember] Sure,
        [EnumMember] Guvenlik
    }
}
