using System.Runtime.Serialization;

namespace EltevanSurrogateLibrary.Butce
{
    /// <summary>A row of RENVAREN_BUTCE_DEGERLER: a value a budget can hold and the view field it is summed from.</summary>
    [DataContract]
    public class DegerSurrogate
    {
        [DataMember]
        public int ID { get; set; }
        [DataMember]
        public string TABLE_NAME { get; set; }
        [DataMember]
        public string FIELD_NAME { get; set; }
        [DataMember]
        public string CAPTION { get; set; }
        [DataMember]
        public string GROUP_NAME { get; set; }
        [DataMember]
        public string FORMUL_TYPE { get; set; }
        [DataMember]
        public string FORMUL_GROUP { get; set; }
        [DataMember]
        public string PARAM_1 { get; set; }
        [DataMember]
        public string PARAM_2 { get; set; }
    }
}
