/*
 * Carries one store over the service: its code and name; brand, region and type, each as an id
 * with its text; numbered attributes; shipment and delivery values; and its sales organisation and
 * warehouse ids. ServiceGenel returns arrays of it from getStoreList and getStoreListC and takes
 * single ones in insertStore, updateStore and deleteStore.
 */
using System.Runtime.Serialization;

namespace EltevanSurrogateLibrary.Genel
{
    [DataContract]
    public class RENVAREN_SUBE_S
    {
        /// <summary>
        /// ID is an int, while most other ids in this class are long.
        /// </summary>
        [DataMember]
        public int ID { get; set; }
        [DataMember]
        public string CODE { get; set; }
        [DataMember]
        public string CODE3 { get; set; }
        [DataMember]
        public string SUBE_ADI { get; set; }
        /// <summary>
        /// Brand, region and store type each travel as an id with its display text beside it.
        /// </summary>
        [DataMember]
        public long STOREBRAND_ID { get; set; }
        [DataMember]
        public string STOREBRAND { get; set; }
        [DataMember]
        public long REGION_ID { get; set; }
        [DataMember]
        public string REGION { get; set; }
        [DataMember]
        public long STORETYPE_ID { get; set; }
        [DataMember]
        public string STORETYPE { get; set; }
        /// <summary>
        /// Only attributes 1, 2 and 11 carry text. Attributes 5 to 8 and 12 to 18 carry an int
        /// value below. Every attribute from 1 to 18 except 4, 9 and 10 also has a nullable _ID
        /// field.
        /// </summary>
        [DataMember]
        public string ATTRIBUTE1 { get; set; }
        [DataMember]
        public string ATTRIBUTE2 { get; set; }
        [DataMember]
        public string ATTRIBUTE11 { get; set; }
        /// <summary>
        /// These are plain ints, so a value left out of the payload deserializes as 0 rather than
        /// null.
        /// </summary>
        [DataMember]
        public int NOSHIPMENT { get; set; }
        [DataMember]
        public int NODELIVERY { get; set; }
        [DataMember]
        public int ODT_NOSHIPMENT { get; set; }
        [DataMember]
        public int ODT_NODELIVERY { get; set; }
        [DataMember]
        public int CLOSED { get; set; }
        /// <summary>
        /// The _ID fields are nullable, so a store without that attribute arrives as null, not 0.
        /// </summary>
        [DataMember]
        public long? ATTRIBUTE1_ID { get; set; }
        [DataMember]
        public long? ATTRIBUTE2_ID { get; set; }
        [DataMember]
        public long? ATTRIBUTE3_ID { get; set; }
        [DataMember]
        public long? ATTRIBUTE5_ID { get; set; }
        [DataMember]
        public long? ATTRIBUTE6_ID { get; set; }
        [DataMember]
        public long? ATTRIBUTE7_ID { get; set; }
        [DataMember]
        public long? ATTRIBUTE8_ID { get; set; }
        [DataMember]
        public long? ATTRIBUTE11_ID { get; set; }
        [DataMember]
        public long? ATTRIBUTE12_ID { get; set; }
        [DataMember]
        public long? ATTRIBUTE13_ID { get; set; }
        [DataMember]
        public long? ATTRIBUTE14_ID { get; set; }
        [DataMember]
        public long? ATTRIBUTE15_ID { get; set; }
        [DataMember]
        public long? ATTRIBUTE16_ID { get; set; }
        [DataMember]
        public long? ATTRIBUTE17_ID { get; set; }
        [DataMember]
        public long? ATTRIBUTE18_ID { get; set; }
        [DataMember]
        public int ATTRIBUTE5 { get; set; }
        [DataMember]
        public int ATTRIBUTE6 { get; set; }
        [DataMember]
        public int ATTRIBUTE7 { get; set; }
        [DataMember]
        public int ATTRIBUTE8 { get; set; }
        [DataMember]
        public int ATTRIBUTE12 { get; set; }
        [DataMember]
        public int ATTRIBUTE13 { get; set; }
        [DataMember]
        public int ATTRIBUTE14 { get; set; }
        [DataMember]
        public int ATTRIBUTE15 { get; set; }
        [DataMember]
        public int ATTRIBUTE16 { get; set; }
        [DataMember]
        public int ATTRIBUTE17 { get; set; }
        [DataMember]
        public int ATTRIBUTE18 { get; set; }
        /// <summary>
        /// SALESORG_ID and WH_ID are non-nullable, so a store sent without them deserializes with
        /// 0.
        /// </summary>
        [DataMember]
        public long SALESORG_ID { get; set; }
        [DataMember]
        public long WH_ID { get; set; }
    }
}
