/*
 * An assortment header of a company, with up to two optional enumeration master/value pairs and an
 * optional QUANTITY.
 */
namespace EltevanEntitiyLibrarySc
{
    public class MATERIAL_ASORTI_MASTER
    {
        public long ID { get; set; }
        public long COMPANY_ID { get; set; }
        public string CODE { get; set; }
        public string NAME { get; set; }
        public long? ENUM_MASTER1_ID { get; set; }
        public long? ENUM_VALUE1_ID { get; set; }
        public long? ENUM_MASTER2_ID { get; set; }
        public long? ENUM_VALUE2_ID { get; set; }
        public int? QUANTITY { get; set; }
    }
}
