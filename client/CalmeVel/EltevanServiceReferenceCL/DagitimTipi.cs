/*
 * The distribution type, sent by member name; it is used by DagitimEmri.dt and by
 * getKaynakEnvanterPo.
 */
using System.Runtime.Serialization;

namespace CalmeVel.EltevanServiceReferenceCL {
    [DataContract(Name="DagitimTipi", Namespace="http://schemas.datacontract.org/2004/07/EltevanSurrogateLibrary")]
    public enum DagitimTipi {
        [EnumMember] DIREKT_IHTIYAC,
        [EnumMember] TOPLAMAP,
        [EnumMember] ENVANTERDEN
    }
}
