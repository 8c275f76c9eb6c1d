namespace ZalveRel.Moduller.MDagitim.MVC.Model
{
    // The header of the distribution on the screen: its id, type (DagitimTipi) and method
    // (DagitimYontemiTipi).
    public class DagitimBaslik
    {
        public long ID { get; set; }
        public short DAGITIM_TIPI { get; set; }
        public short YONTEM { get; set; }
    }
}
