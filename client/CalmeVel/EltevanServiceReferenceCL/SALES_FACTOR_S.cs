/*
 * A FACTOR for a company, main group, calendar id and store type. It is read, updated and imported
 * through the sales factor calls. FACTOR is a nullable decimal, so the exact decimal digits are
 * kept on the wire.
 */
using System.Runtime.Serialization;

namespace CalmeVel.EltevanServiceReferenceCL {
    [DataContract(Name="SALES_FACTOR_S", Namespace="http://schemas.datacontract.org/2004/07/EltevanSurrogateLibrary.Dagitim")]
    public class SALES_FACTOR_S {
        [DataMember] public long ID { get; set; }
        [DataMember] public long? COMPANY_ID { get; set; }
        [DataMember] public string COMPANY { get; set; }
        [DataMember] public long? MAINGROUP_ID { get; set; }
        [DataMember] public string MAINGROUP { get; set; }
        [DataMember] public long? CALENDAR_ID { get; set; }
        [DataMember] public decimal? FACTOR { get; set; }
        [DataMember] public long? STORETYPE_ID { get; set; }
    }
}
