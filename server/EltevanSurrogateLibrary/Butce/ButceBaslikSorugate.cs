/*
 * Carries a budget header's dates, name, company name, user id and name, add date and state as a
 * data contract.
 */
using System.Runtime.Serialization;

namespace EltevanSurrogateLibrary.Butce
{
    [DataContract]
    public class ButceBaslikSorugate
    {
        [DataMember]
        public int ID { get; set; }
        /// <summary>
        /// BAS_TAR, BIT_TAR and EKLEME_TARIHI are non-nullable, so one left unset serializes as
        /// DateTime.MinValue.
        /// </summary>
        [DataMember]
        public System.DateTime BAS_TAR { get; set; }
        [DataMember]
        public System.DateTime BIT_TAR { get; set; }
        [DataMember]
        public string ADI { get; set; }
        [DataMember]
        public string SIRKET_ADI { get; set; }
        [DataMember]
        public int USER_ID { get; set; }
        [DataMember]
        public string USER_NAME { get; set; }
        [DataMember]
        public System.DateTime EKLEME_TARIHI { get; set; }
        [DataMember]
        public ButceDurum BUTCE_DURUM { get; set; }
    }
}
