using System.Runtime.Serialization;

namespace EltevanSurrogateLibrary.Butce
{
    /// <summary>A row of RENVAREN_BUTCE_DETAY: a branch (BOYUT_ADI) of level DUZEY_ID under the row SIRA_ID = KIRILIM_ID (0 at the top).</summary>
    [DataContract]
    public class ButceDetaySurrogate
    {
        [DataMember]
        public int ID { get; set; }
        [DataMember]
        public int BASLIK_ID { get; set; }
        [DataMember]
        public int SIRA_ID { get; set; }
        [DataMember]
        public int ROOT_ID { get; set; }
        [DataMember]
        public int DUZEY_ID { get; set; }
        [DataMember]
        public int KIRILIM_ID { get; set; }
        [DataMember]
        public int KIRILIMDB_ID { get; set; }
        [DataMember]
        public string BOYUT_ADI { get; set; }
        [DataMember]
        public int KUL_SIRA_ID { get; set; }
    }
}
