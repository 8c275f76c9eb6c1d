/*
 * A job entry with a single member: the nullable DST_ID of a distribution, which may arrive empty.
 */
using System.Runtime.Serialization;

namespace CalmeVel.EltevanServiceReferenceCL {
    [DataContract(Name="DST_JOBS_S", Namespace="http://schemas.datacontract.org/2004/07/EltevanSurrogateLibrary.Dagitim")]
    public class DST_JOBS_S {
        [DataMember] public long? DST_ID { get; set; }
    }
}
