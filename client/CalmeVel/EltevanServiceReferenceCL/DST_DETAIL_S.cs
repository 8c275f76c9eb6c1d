/*
 * Carries one distribution line between client and service: a product moving QTY units from a
 * source warehouse to a target one, with stock, sales, shelf-life and trend figures for each side
 * and the product's option, style, colour, size, main group and season IDs. The class is a
 * [DataContract], so the serializer takes only the properties marked [DataMember]. A line read
 * back from the service therefore has every unmarked property null until the client fills it.
 */
using System.Runtime.Serialization;

namespace CalmeVel.EltevanServiceReferenceCL {
    // A distribution line. The names and codes from DEL_REASON on are the screen's own (the cancellation list) and do not travel.
    [DataContract(Name="DST_DETAIL_S", Namespace="http://schemas.datacontract.org/2004/07/EltevanSurrogateLibrary.Dagitim")]
    public class DST_DETAIL_S {
        [DataMember] public long ID { get; set; }
        [DataMember] public long MASTER_ID { get; set; }
        [DataMember] public long PRODUCT_ID { get; set; }
        [DataMember] public string PRODUCT_CODE { get; set; }
        [DataMember] public long SOURCE_WH_ID { get; set; }
        [DataMember] public long TARGET_WH_ID { get; set; }
        [DataMember] public string SOURCE_STORE_CODE { get; set; }
        [DataMember] public string TARGET_STORE_CODE { get; set; }
        [DataMember] public int QTY { get; set; }
        [DataMember] public int TARGET_REQ { get; set; }
        [DataMember] public int SOURCE_EXC { get; set; }
        /// <summary>
        /// From here through DEL_QTY the figures are nullable, so a missing stock, sales,
        /// shelf-life or trend value arrives as null rather than 0. QTY, TARGET_REQ and SOURCE_EXC
        /// above are plain ints and default to 0.
        /// </summary>
        [DataMember] public int? TARGET_INV { get; set; }
        [DataMember] public int? SOURCE_INV { get; set; }
        [DataMember] public int? TARGET_SALES { get; set; }
        [DataMember] public int? SOURCE_SALES { get; set; }
        [DataMember] public int? TARGET_SHELF_LIFE { get; set; }
        [DataMember] public int? SOURCE_SHELF_LIFE { get; set; }
        [DataMember] public decimal? TARGET_TREND { get; set; }
        [DataMember] public decimal? SOURCE_TREND { get; set; }
        [DataMember] public long? OPTION_ID { get; set; }
        [DataMember] public long? STYLE_ID { get; set; }
        [DataMember] public long? COLOR_ID { get; set; }
        [DataMember] public long? SIZE_ID { get; set; }
        [DataMember] public long? MAINGROUP_ID { get; set; }
        [DataMember] public long? SEASON_ID { get; set; }
        [DataMember] public int? DEL_QTY { get; set; }
        public string DEL_REASON { get; set; }
        public string MODEL_NAME { get; set; }
        public string MAINGROUP_CODE { get; set; }
        public string BRAND { get; set; }
        public string COLOR_CODE { get; set; }
        public string SIZE_CODE { get; set; }
        public string STYLE_CODE { get; set; }
        public string STYLE_NAME { get; set; }
        public string SOURCE_STORE_NAME { get; set; }
        public string TARGET_STORE_NAME { get; set; }
    }
}
