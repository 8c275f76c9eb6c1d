/*
 * A MIKTAR quantity for one option, supplier and company in a season, at one SAFHA_ID and
 * VERSION_ID, in a given YEAR and WEEK.
 */
namespace EltevanEntitiyLibrarySc
{
    public class PLN_PLAN
    {
        public long ID { get; set; }
        public long SEZON_ID { get; set; }
        public int SAFHA_ID { get; set; }
        public int VERSION_ID { get; set; }
        public long OPTION_ID { get; set; }
        public long TEDARIKCI_ID { get; set; }
        public long COMPANY_ID { get; set; }
        public int YEAR { get; set; }
        public int WEEK { get; set; }
        public decimal MIKTAR { get; set; }
    }
}
