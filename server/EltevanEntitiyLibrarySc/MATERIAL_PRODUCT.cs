/*
 * A product row: a code, option, size and classification IDs, all optional, plus a nullable
 * decimal INFO4.
 */
namespace EltevanEntitiyLibrarySc
{
    public class MATERIAL_PRODUCT
    {
        public long ID { get; set; }
        public string CODE { get; set; }
        public long? OPTION_ID { get; set; }
        public long? SIZE_ID { get; set; }
        public long? ATTRIBUTE1_ID { get; set; }
        public long? GENDER_ID { get; set; }
        public long? MAINGROUP_ID { get; set; }
        public decimal? INFO4 { get; set; }
    }
}
