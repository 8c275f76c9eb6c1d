/*
 * Stock figures for a product in a warehouse, optionally tied to a season, an assortment and an
 * assortment detail line.
 */
namespace EltevanEntitiyLibrarySc
{
    public class INVENTORY
    {
        public long ID { get; set; }
        public long WH_ID { get; set; }
        public long PRODUCT_ID { get; set; }
        public long? SEASON_ID { get; set; }
        public long? ASORTI_ID { get; set; }
        public long? ASORTI_DETAIL_ID { get; set; }
        /// <summary>
        /// All quantities and ratios are nullable, so C# arithmetic on them yields null whenever
        /// any operand is null.
        /// </summary>
        public decimal? INV { get; set; }
        public decimal? SHIP_INV { get; set; }
        public decimal? IN_QTY { get; set; }
        public decimal? SALES_QTY { get; set; }
        public decimal? OPTION_STR_RATIO { get; set; }
        public decimal? ASORTI_FRACTURE { get; set; }
        public decimal? OPTION_AF { get; set; }
    }
}
