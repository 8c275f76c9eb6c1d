/*
 * Planned QTY and SKU_QTY for a store and company across three material attributes in one
 * MERCH_YEAR and MERCH_WEEK; DataPortEntitiesSc exposes it as a set.
 */
namespace EltevanEntitiyLibrarySc
{
    public class STORE_CPC_PLAN
    {
        public long ID { get; set; }
        public long? COMPANY_ID { get; set; }
        public long? STORE_ID { get; set; }
        public long? MATERIAL_ATTRIBUTE1_ID { get; set; }
        public long? MATERIAL_ATTRIBUTE2_ID { get; set; }
        public long? MATERIAL_ATTRIBUTE3_ID { get; set; }
        public int? MERCH_YEAR { get; set; }
        public int? MERCH_WEEK { get; set; }
        public int? QTY { get; set; }
        public int? SKU_QTY { get; set; }
    }
}
