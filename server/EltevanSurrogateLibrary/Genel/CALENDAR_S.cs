using System.Runtime.Serialization;

namespace EltevanSurrogateLibrary.Genel
{
    [DataContract]
    public class CALENDAR_S
    {
        [DataMember]
        public System.DateTime DATE { get; set; }
        [DataMember]
        public string MONTH_NAME { get; set; }
    }
}
