/*
 * A style code, optionally belonging to a company.
 */
namespace EltevanEntitiyLibrarySc
{
    public class MATERIAL_STYLE
    {
        public long ID { get; set; }
        public string CODE { get; set; }
        public long? COMPANY_ID { get; set; }
    }
}
