/*
 * Carries a store's physical capacity line. It is linked by nullable MASTER_ID to a store and two
 * material enum values, each with display text, and gives a product count and an option count.
 */
using System.Runtime.Serialization;

namespace EltevanSurrogateLibrary.Dagitim
{
    [DataContract]
    public class STR_PHYSICAL_CPC_S
    {
        [DataMember]
        public long ID { get; set; }
        [DataMember]
        public long? MASTER_ID { get; set; }
        [DataMember]
        public long? STORE_ID { get; set; }
        [DataMember]
        public string STORE { get; set; }
        [DataMember]
        public long? MATERIAL_ENUM1_VALUE_ID { get; set; }
        [DataMember]
        public string MATERIAL_ENUM1_VALUE_DISPLAY { get; set; }
        [DataMember]
        public long? MATERIAL_ENUM2_VALUE_ID { get; set; }
        [DataMember]
        public string MATERIAL_ENUM2_VALUE_DISPLAY { get; set; }
        /// <summary>
        /// Both counts are int?, so a capacity that was never entered is null rather than 0.
        /// </summary>
        [DataMember]
        public int? PRODUCT_QTY { get; set; }
        [DataMember]
        public int? OPTION_QTY { get; set; }
    }
}
