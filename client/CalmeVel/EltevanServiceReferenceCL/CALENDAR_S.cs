using System;
using System.Runtime.Serialization;

namespace CalmeVel.EltevanServiceReferenceCL {
    [DataContract(Name="CALENDAR_S", Namespace="http://schemas.datacontract.org/2004/07/EltevanSurrogateLibrary.Genel")]
    public class CALENDAR_S {
        [DataMember] public DateTime DATE { get; set; }
        [DataMember] public string MONTH_NAME { get; set; }
    }
}
