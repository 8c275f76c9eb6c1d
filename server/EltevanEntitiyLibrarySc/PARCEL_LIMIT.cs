/*
 * A nullable QTY for one combination of three required material attributes.
 */
namespace EltevanEntitiyLibrarySc
{
    public class PARCEL_LIMIT
    {
        public long ID { get; set; }
        public long MATERIAL_ATTRIBUTE1_ID { get; set; }
        public long MATERIAL_ATTRIBUTE2_ID { get; set; }
        public long MATERIAL_ATTRIBUTE3_ID { get; set; }
        public int? QTY { get; set; }
    }
}
