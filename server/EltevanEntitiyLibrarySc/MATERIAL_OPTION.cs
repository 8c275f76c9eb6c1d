/*
 * An option row: a code; an optional company, style, color and third attribute; and a required
 * season and supplier.
 */
namespace EltevanEntitiyLibrarySc
{
    public class MATERIAL_OPTION
    {
        public long ID { get; set; }
        public string CODE { get; set; }
        public long? COMPANY_ID { get; set; }
        public long? STYLE_ID { get; set; }
        public long? COLOR_ID { get; set; }
        public long? ATTRIBUTE3_ID { get; set; }
        public long SEASON_ID { get; set; }
        public long SUPPLIER_ID { get; set; }
    }
}
