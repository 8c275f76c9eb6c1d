/*
 * Weekly sales of a product in a warehouse: QTY and QTYLY for a SALES_WEEK, with THREFORE and an
 * optional APPROVAL_STATUS.
 */
namespace EltevanEntitiyLibrarySc
{
    public class SEASON_SALES
    {
        public long ID { get; set; }
        public long PRODUCT_ID { get; set; }
        public long WH_ID { get; set; }
        public int SALES_WEEK { get; set; }
        public int THREFORE { get; set; }
        public int QTY { get; set; }
        public int QTYLY { get; set; }
        public int? APPROVAL_STATUS { get; set; }
    }
}
