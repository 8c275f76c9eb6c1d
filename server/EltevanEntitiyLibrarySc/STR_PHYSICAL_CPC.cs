/*
 * Product and option quantities of a store under header MASTER_ID, split by two material
 * enumeration values; every field is nullable.
 */
namespace EltevanEntitiyLibrarySc
{
    public class STR_PHYSICAL_CPC
    {
        public long ID { get; set; }
        public long? MASTER_ID { get; set; }
        public long? STORE_ID { get; set; }
        public long? MATERIAL_ENUM1_VALUE_ID { get; set; }
        public long? MATERIAL_ENUM2_VALUE_ID { get; set; }
        public int? PRODUCT_QTY { get; set; }
        public int? OPTION_QTY { get; set; }
    }
}
