/*
 * A QC info detail line: its own ID, the DETAIL_ID and MASTER_ID it belongs to, and name and
 * description text.
 */
using System.Runtime.Serialization;
using EltevanEntitiyLibrarySc;

namespace EltevanSurrogateLibrary.TedarikZinciri
{
    [DataContract]
    public class RENVAREN_QCINFO_DETAIL_S
    {
        [DataMember]
        public long ID { get; set; }
        [DataMember]
        public long DETAIL_ID { get; set; }
        [DataMember]
        public long MASTER_ID { get; set; }
        [DataMember]
        public string NAME { get; set; }
        [DataMember]
        public string DESCRIPTION { get; set; }
    }
}
