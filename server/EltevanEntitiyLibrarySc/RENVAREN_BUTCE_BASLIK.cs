/*
 * A budget header with a name, BAS_TAR and BIT_TAR dates, a season, company and user numbers, and
 * a creation date.
 */
namespace EltevanEntitiyLibrarySc
{
    public class RENVAREN_BUTCE_BASLIK
    {
        public int ID { get; set; }
        public string ADI { get; set; }
        public System.DateTime BAS_TAR { get; set; }
        public System.DateTime BIT_TAR { get; set; }
        public int? SIRKET_NO { get; set; }
        public int? USER_ID { get; set; }
        public System.DateTime EKLEME_TARIHI { get; set; }
        public int SEZON_ID { get; set; }
        public ButceDonem DONEM { get; set; }
        /// <summary>
        /// The members have implicit values GEÇEN_YIL = 0 and LFL = 1, so any integer form of this
        /// setting depends on member order.
        /// </summary>
        public OD_HESAPLAMA_TIPI_ENUM OD_HESAPLAMA_TIPI { get; set; }
    }
}
