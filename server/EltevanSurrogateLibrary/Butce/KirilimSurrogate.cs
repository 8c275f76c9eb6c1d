using System.Runtime.Serialization;

namespace EltevanSurrogateLibrary.Butce
{
    /// <summary>A level of a budget (RENVAREN_BUTCE_KIRILIM) and the view field its branches match.</summary>
    [DataContract]
    public class KirilimSurrogate
    {
        [DataMember]
        public int ID { get; set; }
        [DataMember]
        public string GROUP_NAME { get; set; }
        [DataMember]
        public string FIELD_NAME { get; set; }
    }
}
