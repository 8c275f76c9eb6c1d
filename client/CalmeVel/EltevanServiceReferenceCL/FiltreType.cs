/*
 * The kinds of filter entry, sent by member name. Its ten members run from ISITLAMA to LIMIT, and
 * inserting a member shifts the int values of all members after it.
 */
using System.Runtime.Serialization;

namespace CalmeVel.EltevanServiceReferenceCL {
    [DataContract(Name="FiltreType", Namespace="http://schemas.datacontract.org/2004/07/EltevanSurrogateLibrary.Genel.Pivot")]
    public enum FiltreType {
        [EnumMember] ISITLAMA,
        [EnumMember] ISLEM,
        [EnumMember] KISITLAMA,
        [EnumMember] HHKISITLAMA,
        [EnumMember] COMPARE_IN,
        [EnumMember] LIMIT_DECIMAL,
        [EnumMember] Tanim,
        [EnumMember] Formul,
        [EnumMember] LISTE,
        [EnumMember] LIMIT
    }
}
