/*
 * Carries one transfer order line across the service boundary as a data contract.
 * DataContractSerializer writes only the members marked DataMember, so every property here travels
 * by its name, and the nullable figures may be sent as null when a side has none.
 */
using System.Runtime.Serialization;

namespace EltevanSurrogateLibrary.Dagitim
{
    /// <summary>
    /// A transfer order line: what goes from the source store to the target store, with both sides' stock, sales, shelf life and trend.
    /// </summary>
    [DataContract]
    public class DST_DETAIL_S
    {
        [DataMember]
        public long ID { get; set; }
        [DataMember]
        public long MASTER_ID { get; set; }
        [DataMember]
        public long PRODUCT_ID { get; set; }
        [DataMember]
        public string PRODUCT_CODE { get; set; }
        [DataMember]
        public long SOURCE_WH_ID { get; set; }
        [DataMember]
        public long TARGET_WH_ID { get; set; }
        [DataMember]
        public string SOURCE_STORE_CODE { get; set; }
        [DataMember]
        public string TARGET_STORE_CODE { get; set; }
        /// <summary>
        /// QTY, TARGET_REQ and SOURCE_EXC are plain ints, so they always carry a value, zero when
        /// never set; the stock, sales and shelf-life figures below are nullable.
        /// </summary>
        [DataMember]
        public int QTY { get; set; }
        [DataMember]
        public int TARGET_REQ { get; set; }
        [DataMember]
        public int SOURCE_EXC { get; set; }
        [DataMember]
        public int? TARGET_INV { get; set; }
        [DataMember]
        public int? SOURCE_INV { get; set; }
        [DataMember]
        public int? TARGET_SALES { get; set; }
        [DataMember]
        public int? SOURCE_SALES { get; set; }
        [DataMember]
        public int? TARGET_SHELF_LIFE { get; set; }
        [DataMember]
        public int? SOURCE_SHELF_LIFE { get; set; }
        /// <summary>
        /// The trends are decimal, unlike the int stock, sales and shelf-life figures, so they keep
        /// fractional values.
        /// </summary>
        [DataMember]
        public decimal? TARGET_TREND { get; set; }
        [DataMember]
        public decimal? SOURCE_TREND { get; set; }
        // The product's option, style, colour, size, main group and season, and the deleted amount.
        [DataMember]
        public long? OPTION_ID { get; set; }
        [DataMember]
        public long? STYLE_ID { get; set; }
        [DataMember]
        public long? COLOR_ID { get; set; }
        [DataMember]
        public long? SIZE_ID { get; set; }
        [DataMember]
        public long? MAINGROUP_ID { get; set; }
        [DataMember]
        public long? SEASON_ID { get; set; }
        /// <summary>
        /// DEL_QTY is nullable, unlike QTY, so a line can carry no deleted amount at all.
        /// </summary>
        [DataMember]
        public int? DEL_QTY { get; set; }
    }
}
