namespace ZalveRel.Moduller.MDagitim.MVC.Model
{
    // A product in a source warehouse of the distribution: what the distribution takes out of it
    // (FIS_CIKAN), the net stock left, its sales and option sell-through.
    public class DepoMaterialDurum
    {
        public long DEPO_ID { get; set; }
        public long PRODUCT_ID { get; set; }
        public long ASORTI_ID { get; set; }
        public long? STYLE_ID { get; set; }
        public long? RENK_ID { get; set; }
        public long? SIZE_ID { get; set; }
        public int FIS_CIKAN { get; set; }
        public int NET_MIKTAR { get; set; }
        public int BY_NET_MIKTAR { get; set; }
        public float OPTION_SG_ORAN { get; set; }
    }
}
