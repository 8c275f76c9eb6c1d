/*
 * Minimum and maximum quantities for a combination of store, company, season and up to five
 * material attributes. Any of these scope fields may be null, but both quantities are required.
 */
namespace EltevanEntitiyLibrarySc
{
    public class MINMAX_LIMIT
    {
        public long ID { get; set; }
        public long? STORE_ID { get; set; }
        public long? COMPANY_ID { get; set; }
        public long? SEASON_ID { get; set; }
        public long? MATERIAL_ATTRIBUTE1_ID { get; set; }
        public long? MATERIAL_ATTRIBUTE2_ID { get; set; }
        public long? MATERIAL_ATTRIBUTE3_ID { get; set; }
        public long? MATERIAL_ATTRIBUTE4_ID { get; set; }
        public long? MATERIAL_ATTRIBUTE5_ID { get; set; }
        public int MIN_QTY { get; set; }
        public int MAX_QTY { get; set; }
    }
}
