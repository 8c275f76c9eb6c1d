/*
 * Has the same ids and quantity members as MATERIAL_SIZE_QTY_S, plus text members and SIZE_ORDER.
 * The two classes share no base type, so a member added or renamed in one is not reflected in the
 * other.
 */
using System.Runtime.Serialization;

namespace EltevanSurrogateLibrary.Dagitim
{
    /// <summary>
    /// A MATERIAL_SIZE_QTY row with the names of its season, company, size and enum values.
    /// </summary>
    [DataContract]
    public class MATERIAL_SIZE_PLN_S
    {
        /// <summary>
        /// SEASON_ID and COMPANY_ID are not nullable here. A missing value reads as 0.
        /// </summary>
        [DataMember]
        public long SEASON_ID { get; set; }
        [DataMember]
        public long COMPANY_ID { get; set; }
        [DataMember]
        public long ID { get; set; }
        [DataMember]
        public string CODE { get; set; }
        [DataMember]
        public string NAME { get; set; }
        [DataMember]
        public string SEASON { get; set; }
        [DataMember]
        public string COMPANY { get; set; }
        [DataMember]
        public long SIZE_ID { get; set; }
        [DataMember]
        public string SIZE { get; set; }
        /// <summary>
        /// Three master/value pairs, all non-nullable. An unused pair is sent as 0, not null.
        /// </summary>
        [DataMember]
        public long ENUM_MASTER1_ID { get; set; }
        [DataMember]
        public long ENUM_MASTER2_ID { get; set; }
        [DataMember]
        public long ENUM_MASTER3_ID { get; set; }
        [DataMember]
        public long ENUM_VALUE1_ID { get; set; }
        [DataMember]
        public long ENUM_VALUE2_ID { get; set; }
        [DataMember]
        public long ENUM_VALUE3_ID { get; set; }
        /// <summary>
        /// MAINGROUP, GENDER and STORE_GROUP have no id of their own in this class. They are texts
        /// alongside the enum ids above.
        /// </summary>
        [DataMember]
        public string MAINGROUP { get; set; }
        [DataMember]
        public string GENDER { get; set; }
        [DataMember]
        public string STORE_GROUP { get; set; }
        [DataMember]
        public int MIN_QTY { get; set; }
        [DataMember]
        public int MAX_QTY { get; set; }
        [DataMember]
        public int OPT_QTY { get; set; }
        [DataMember]
        public int ORDER_VAL { get; set; }
        /// <summary>
        /// MAIN_SIZE can be null, but SIZE_ORDER cannot. A missing SIZE_ORDER reads as 0, which
        /// cannot be told apart from a real 0.
        /// </summary>
        [DataMember]
        public int? MAIN_SIZE { get; set; }
        [DataMember]
        public int SIZE_ORDER { get; set; }
    }
}
