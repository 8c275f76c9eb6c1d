namespace EltevanEntitiyLibrarySc
{
    public class ORDER_SUMM
    {
        public long ID { get; set; }
        public int SHIP_QTY { get; set; }
    }
}
