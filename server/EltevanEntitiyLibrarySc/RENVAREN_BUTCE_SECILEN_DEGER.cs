namespace EltevanEntitiyLibrarySc
{
    /// <summary>A value (RENVAREN_BUTCE_DEGERLER) chosen for a budget, with its formula.</summary>
    public class RENVAREN_BUTCE_SECILEN_DEGER
    {
        public int ID { get; set; }
        public int BASLIK_ID { get; set; }
        public int DEGERLER_ID { get; set; }
        public bool ALT_GRUP { get; set; }
        public string FORMUL_STR { get; set; }
        public bool ONCEKI_DONEM { get; set; }
    }
}
