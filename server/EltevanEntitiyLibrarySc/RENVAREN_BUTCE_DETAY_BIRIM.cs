namespace EltevanEntitiyLibrarySc
{
    /// <summary>A figure of a budget revision: one value (DEGERLER_ID) of one row (DETAY_SIRA_ID) in one period.</summary>
    public class RENVAREN_BUTCE_DETAY_BIRIM
    {
        public long ID { get; set; }
        public int BASLIK_ID { get; set; }
        public int REVIZYON_ID { get; set; }
        public int DETAY_SIRA_ID { get; set; }
        public int DETAY_DONEM_SIRA_ID { get; set; }
        public int DEGERLER_ID { get; set; }
        public double DEGER { get; set; }
        public double DEGER_GD { get; set; }
        public double DEGER_OD { get; set; }
        public string KUL_NOTU { get; set; }
        public int? RENK_ID { get; set; }
    }
}
