namespace EltevanEntitiyLibrarySc
{
    public class RENVAREN_GNL_T_WH_SAP
    {
        public long ID { get; set; }
        public string CODE { get; set; }
        public string NAME { get; set; }
    }
}
