/*
 * Carries one product as ids of its related rows plus text codes. Only PRODUCT_ID is required;
 * every other link may be absent.
 */
using System.Runtime.Serialization;

namespace EltevanSurrogateLibrary.Material
{
    /// <summary>
    /// A product with its option, style, size, colour, attributes and codes.
    /// </summary>
    [DataContract]
    public class MATERIAL_S
    {
        [DataMember]
        public long PRODUCT_ID { get; set; }
        /// <summary>
        /// Every link other than PRODUCT_ID is nullable, so a product without an option, style,
        /// size, colour or group arrives with null, not 0.
        /// </summary>
        [DataMember]
        public long? OPTION_ID { get; set; }
        [DataMember]
        public long? STYLE_ID { get; set; }
        [DataMember]
        public long? SIZE_ID { get; set; }
        [DataMember]
        public long? COLOR_ID { get; set; }
        [DataMember]
        public long? ATTRIBUTE1_ID { get; set; }
        [DataMember]
        public long? GENDER_ID { get; set; }
        [DataMember]
        public long? MAINGROUP_ID { get; set; }
        [DataMember]
        public long? MERCHGROUP_ID { get; set; }
        [DataMember]
        public long? DROP_ID { get; set; }
        /// <summary>
        /// The codes are plain text. The season appears only as SEASON_CODE, not as an id.
        /// </summary>
        [DataMember]
        public string MATERIAL_CODE { get; set; }
        [DataMember]
        public string MODEL_CODE { get; set; }
        [DataMember]
        public string ARTICLE_CODE { get; set; }
        [DataMember]
        public string BRAND_CODE { get; set; }
        [DataMember]
        public string SEASON_CODE { get; set; }
    }
}
