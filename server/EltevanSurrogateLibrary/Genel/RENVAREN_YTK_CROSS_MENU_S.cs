/*
 * Links a user (nullable KULLANICI_ID) to a menu entry, carrying the menu's id, code and name with
 * the link.
 */
using System.Runtime.Serialization;

namespace EltevanSurrogateLibrary.Genel
{
    [DataContract]
    public class RENVAREN_YTK_CROSS_MENU_S
    {
        [DataMember]
        public long ID { get; set; }
        [DataMember]
        public long? KULLANICI_ID { get; set; }
        [DataMember]
        public long MENU_ID { get; set; }
        [DataMember]
        public string MENU_KODU { get; set; }
        [DataMember]
        public string MENU_ADI { get; set; }
    }
}
