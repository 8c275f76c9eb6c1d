namespace EltevanEntitiyLibrarySc
{
    /// <summary>Budget BASLIK_ID/REVIZYON_ID is refreshed when the figures of LINK_BASLIK_ID/LINK_REVIZYON_ID are saved.</summary>
    public class RENVAREN_BUTCE_LINK_BASLIK
    {
        public int ID { get; set; }
        public int BASLIK_ID { get; set; }
        public int REVIZYON_ID { get; set; }
        public int LINK_BASLIK_ID { get; set; }
        public int LINK_REVIZYON_ID { get; set; }
    }
}
