using System.Runtime.Serialization;

namespace CalmeVel.EltevanServiceReferenceCL {
    [DataContract(Name="SENDING_LIMIT_S", Namespace="http://schemas.datacontract.org/2004/07/EltevanSurrogateLibrary.Dagitim")]
    public class SENDING_LIMIT_S {
        [DataMember] public long ID { get; set; }
        [DataMember] public long MASTER_ID { get; set; }
        [DataMember] public long COMPANY_ID { get; set; }
        [DataMember] public long SEASON_ID { get; set; }
        [DataMember] public long MAINGROUP_ID { get; set; }
        [DataMember] public long CALENDAR_ID { get; set; }
        [DataMember] public int PERIOD_TYPE { get; set; }
        [DataMember] public int MAX_QTY { get; set; }
        [DataMember] public string COMPANY { get; set; }
        [DataMember] public string SEASON { get; set; }
        [DataMember] public string MAINGROUP { get; set; }
        [DataMember] public string MONTH_NAME { get; set; }
        [DataMember] public string YEAR_NAME { get; set; }
    }
}
