/*
 * Carries one language as an int LanguageID, a display name and a code. Unlike most ids in this
 * library, the key is an int.
 */
using System.Runtime.Serialization;

namespace EltevanSurrogateLibrary.Genel
{
    [DataContract]
    public class LANGUAGE_S
    {
        [DataMember]
        public int LanguageID { get; set; }
        [DataMember]
        public string LanguageName { get; set; }
        [DataMember]
        public string LanguageCode { get; set; }
    }
}
