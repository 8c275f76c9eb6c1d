/*
 * A REVIZYON_ID of budget BASLIK_ID, with an integer DURUM and an ACIKLAMA text.
 */
namespace EltevanEntitiyLibrarySc
{
    public class RENVAREN_BUTCE_REVIZYON
    {
        public int ID { get; set; }
        public int BASLIK_ID { get; set; }
        public int REVIZYON_ID { get; set; }
        public int DURUM { get; set; }
        public string ACIKLAMA { get; set; }
    }
}
