/*
 * Per-warehouse rows holding a string, two integers, a WEEK_DAY and a WEEK_OVER_AGE value, all
 * optional.
 */
namespace EltevanEntitiyLibrarySc
{
    public class PRODUCT_LIFE
    {
        public long ID { get; set; }
        public long? WH_ID { get; set; }
        public string STRING_VALUE1 { get; set; }
        public long? INT_VALUE1 { get; set; }
        public int? INT_VALUE2 { get; set; }
        public long? WEEK_DAY { get; set; }
        public int? WEEK_OVER_AGE { get; set; }
    }
}
