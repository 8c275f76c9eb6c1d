/*
 * Carries a budget header's ID and name, with one revision's REVIZYON_ID and ACIKLAMA, as a data
 * contract.
 */
using System.Runtime.Serialization;

namespace EltevanSurrogateLibrary.Butce
{
    [DataContract]
    public class ButceBaslikRevizyonSurrogate
    {
        [DataMember]
        public int ID { get; set; }
        [DataMember]
        public string ADI { get; set; }
        [DataMember]
        public int REVIZYON_ID { get; set; }
        [DataMember]
        public string ACIKLAMA { get; set; }
    }
}
