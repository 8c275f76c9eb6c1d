/*
 * One line of a distribution, grouped by MASTER_ID, moving QTY of a product from SOURCE_WH_ID to
 * TARGET_WH_ID.
 */
namespace EltevanEntitiyLibrarySc
{
    public class DST_DETAIL
    {
        public long ID { get; set; }
        /// <summary>
        /// getDstExcel selects a distribution's lines by this id.
        /// </summary>
        public long MASTER_ID { get; set; }
        public long PRODUCT_ID { get; set; }
        /// <summary>
        /// getDstExcel takes style and color from this option and size from PRODUCT_ID's product,
        /// so the two are read independently.
        /// </summary>
        public long OPTION_ID { get; set; }
        public long? STYLE_ID { get; set; }
        public long SEASON_ID { get; set; }
        public long? ASORTI_ID { get; set; }
        public long ASORTI_DETAIL_ID { get; set; }
        /// <summary>
        /// Both warehouses are shown as the stores whose DEFAULT_WH_ID equals them; a warehouse
        /// that is no store's default exports empty store cells.
        /// </summary>
        public long SOURCE_WH_ID { get; set; }
        public long TARGET_WH_ID { get; set; }
        /// <summary>
        /// Exported by getDstExcel as INTVAL1.
        /// </summary>
        public int QTY { get; set; }
        public int? REQ_QTY { get; set; }
        public int? EXC_QTY { get; set; }
        public int? SOURCE_SHELF_LIFE { get; set; }
        public int? TARGET_SHELF_LIFE { get; set; }
        public decimal? SOURCE_TREND { get; set; }
        public decimal? TARGET_TREND { get; set; }
        public decimal? SOURCE_SALES { get; set; }
        public decimal? SOURCE_INV { get; set; }
        public decimal? TARGET_SALES { get; set; }
        public decimal? TARGET_INV { get; set; }
        public int? DEL_REASON { get; set; }
        public int? DEL_QTY { get; set; }
        public int? OP_REQ_QTY { get; set; }
        public int? OP_EXC_QTY { get; set; }
        public int? ST_REQ_QTY { get; set; }
        public int? ST_EXC_QTY { get; set; }
        public long? CorespondingExitID { get; set; }
    }
}
