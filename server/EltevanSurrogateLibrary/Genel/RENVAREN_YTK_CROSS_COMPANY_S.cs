/*
 * Links a user (nullable KULLANICI_ID) to a company by id, carrying the company's name alongside.
 */
using System.Runtime.Serialization;

namespace EltevanSurrogateLibrary.Genel
{
    [DataContract]
    public class RENVAREN_YTK_CROSS_COMPANY_S
    {
        [DataMember]
        public long ID { get; set; }
        [DataMember]
        public long? KULLANICI_ID { get; set; }
        [DataMember]
        public long COMPANY_ID { get; set; }
        [DataMember]
        public string COMPANY_NAME { get; set; }
    }
}
