/*
 * A saved choice of a distribution. setDstFiltersToDb writes one row per id, with FIELD_NAME
 * "PRODUCT_ID" or "WH_ID", SOURCE as the source type and FILTER_TYPE 0.
 */
namespace EltevanEntitiyLibrarySc
{
    public class DST_FILTERS
    {
        public long ID { get; set; }
        public long MASTER_ID { get; set; }
        public string FIELD_NAME { get; set; }
        public long FIELD_NAME_ID { get; set; }
        public short FILTER_TYPE { get; set; }
        public short SOURCE { get; set; }
        /// <summary>
        /// Ids are stored here as a double.
        /// </summary>
        public double VALUE { get; set; }
        public System.DateTime? VALUE_DATE { get; set; }
        public long TRS_OP_ID { get; set; }
    }
}
