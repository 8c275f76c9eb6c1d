/*
 * A store of a company with codes, a name, status fields and many optional attribute IDs;
 * DataPortEntitiesSc exposes it through its STORE set.
 */
namespace EltevanEntitiyLibrarySc
{
    public class STORE
    {
        public long ID { get; set; }
        public long? COMPANY_ID { get; set; }
        public string CODE { get; set; }
        public string NAME { get; set; }
        public string CODE3 { get; set; }
        /// <summary>
        /// CLOSED, NOSHIPMENT and NODELIVERY are ints, not bools, so conditions must compare them
        /// with numbers instead of using them directly.
        /// </summary>
        public int CLOSED { get; set; }
        public int NOSHIPMENT { get; set; }
        public int NODELIVERY { get; set; }
        /// <summary>
        /// Unlike the three fields above, these are nullable, so a missing value reads as null and
        /// must be handled apart from zero.
        /// </summary>
        public int? ODT_NOSHIPMENT { get; set; }
        public int? ODT_NODELIVERY { get; set; }
        public long? STOREBRAND_ID { get; set; }
        public long? REGION_ID { get; set; }
        public long? STORETYPE_ID { get; set; }
        public long? SALESORG_ID { get; set; }
        public long? DEFAULT_WH_ID { get; set; }
        /// <summary>
        /// Attribute numbers 4, 9 and 10 have no property here, so the numbering is not contiguous.
        /// </summary>
        public long? ATTRIBUTE1_ID { get; set; }
        public long? ATTRIBUTE2_ID { get; set; }
        public long? ATTRIBUTE3_ID { get; set; }
        public long? ATTRIBUTE5_ID { get; set; }
        public long? ATTRIBUTE6_ID { get; set; }
        public long? ATTRIBUTE7_ID { get; set; }
        public long? ATTRIBUTE8_ID { get; set; }
        public long? ATTRIBUTE11_ID { get; set; }
        public long? ATTRIBUTE12_ID { get; set; }
        public long? ATTRIBUTE13_ID { get; set; }
        public long? ATTRIBUTE14_ID { get; set; }
        public long? ATTRIBUTE15_ID { get; set; }
        public long? ATTRIBUTE16_ID { get; set; }
        public long? ATTRIBUTE17_ID { get; set; }
        public long? ATTRIBUTE18_ID { get; set; }
    }
}
