/*
 * Carries one store record across the service boundary. It holds the required ID, CODE and
 * SUBE_ADI, nullable ids for DEPO_DETAY, company, brand, region, type and channel with their
 * texts, and ULKE_KODU as text only.
 */
using System.Runtime.Serialization;

namespace EltevanSurrogateLibrary.Dagitim
{
    /// <summary>
    /// A store that a distribution can send to, with its warehouse, company, brand, region and type.
    /// </summary>
    [DataContract]
    public class RENVAREN_DGT_SUBE_S
    {
        [DataMember]
        public long ID { get; set; }
        [DataMember]
        public string CODE { get; set; }
        [DataMember]
        public string SUBE_ADI { get; set; }
        /// <summary>
        /// DEPO_DETAY_ID is nullable and has no text member beside it.
        /// </summary>
        [DataMember]
        public long? DEPO_DETAY_ID { get; set; }
        [DataMember]
        public long? COMPANY_ID { get; set; }
        [DataMember]
        public string COMPANY { get; set; }
        [DataMember]
        public long? STOREBRAND_ID { get; set; }
        [DataMember]
        public string STOREBRAND { get; set; }
        [DataMember]
        public long? REGION_ID { get; set; }
        [DataMember]
        public string REGION { get; set; }
        [DataMember]
        public long? STORETYPE_ID { get; set; }
        [DataMember]
        public string STORETYPE { get; set; }
        /// <summary>
        /// The id is named SATIS_KANAL_ID but its text is named SALESCHANNEL. The wire names follow
        /// these property names as written.
        /// </summary>
        [DataMember]
        public long? SATIS_KANAL_ID { get; set; }
        [DataMember]
        public string SALESCHANNEL { get; set; }
        /// <summary>
        /// ULKE_KODU travels as text with no id.
        /// </summary>
        [DataMember]
        public string ULKE_KODU { get; set; }
    }
}
