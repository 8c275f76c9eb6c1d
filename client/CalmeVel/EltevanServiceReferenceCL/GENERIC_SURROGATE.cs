using System.Runtime.Serialization;

namespace CalmeVel.EltevanServiceReferenceCL {
    [DataContract(Name="GENERIC_SURROGATE", Namespace="http://schemas.datacontract.org/2004/07/EltevanSurrogateLibrary.Dagitim")]
    public class GENERIC_SURROGATE {
        [DataMember] public long? ID1 { get; set; }
        [DataMember] public long? ID2 { get; set; }
        [DataMember] public long? ID3 { get; set; }
        [DataMember] public long? ID4 { get; set; }
        [DataMember] public long? ID5 { get; set; }
        [DataMember] public long? ID6 { get; set; }
        [DataMember] public long? ID7 { get; set; }
        [DataMember] public long? ID8 { get; set; }
        [DataMember] public long? ID9 { get; set; }
        [DataMember] public long? ID10 { get; set; }
        [DataMember] public long? ID11 { get; set; }
        [DataMember] public long? ID12 { get; set; }
        [DataMember] public long? ID13 { get; set; }
        [DataMember] public string STRVAL1 { get; set; }
        [DataMember] public string STRVAL2 { get; set; }
        [DataMember] public string STRVAL3 { get; set; }
        [DataMember] public string STRVAL4 { get; set; }
        [DataMember] public int? INTVAL1 { get; set; }
        [DataMember] public string STRVAL5 { get; set; }
        [DataMember] public string STRVAL6 { get; set; }
        [DataMember] public string STRVAL7 { get; set; }
        [DataMember] public string STRVAL8 { get; set; }
        [DataMember] public string STRVAL9 { get; set; }
        [DataMember] public string STRVAL10 { get; set; }
        [DataMember] public int? INTVAL2 { get; set; }
        [DataMember] public int? INTVAL3 { get; set; }
        [DataMember] public int? INTVAL4 { get; set; }
        [DataMember] public int? INTVAL5 { get; set; }
        [DataMember] public int? INTVAL6 { get; set; }
        [DataMember] public int? INTVAL7 { get; set; }
    }
}
