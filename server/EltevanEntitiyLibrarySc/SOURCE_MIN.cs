/*
 * A minimum quantity for a store and a MAIN_SIZE value within three material attributes; every
 * field but ID is nullable.
 */
namespace EltevanEntitiyLibrarySc
{
    public class SOURCE_MIN
    {
        public long ID { get; set; }
        public long? MATERIAL_ATTRIBUTE1_ID { get; set; }
        public long? MATERIAL_ATTRIBUTE2_ID { get; set; }
        public long? MATERIAL_ATTRIBUTE3_ID { get; set; }
        public long? STORE_ID { get; set; }
        public int? MAIN_SIZE { get; set; }
        public int? MIN_QTY { get; set; }
    }
}
