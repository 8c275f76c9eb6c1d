namespace EltevanEntitiyLibrarySc
{
    /// <summary>A period of a budget row; SIRA_ID numbers the period within the budget, the same for every row.</summary>
    public class RENVAREN_BUTCE_DETAY_DONEM
    {
        public int ID { get; set; }
        public int BASLIK_ID { get; set; }
        public int SIRA_ID { get; set; }
        public int DETAY_SIRA_ID { get; set; }
        public System.DateTime BAS_TARIH { get; set; }
        public System.DateTime BIT_TARIH { get; set; }
        public int HAFTA { get; set; }
    }
}
