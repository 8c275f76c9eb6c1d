/*
 * A translation entry: an int id and its content held as XML text.
 */
using System.Runtime.Serialization;

namespace EltevanSurrogateLibrary.Genel
{
    [DataContract]
    public class TRANSLATION_S
    {
        [DataMember]
        public int ID { get; set; }
        [DataMember]
        public string XmlText { get; set; }
    }
}
