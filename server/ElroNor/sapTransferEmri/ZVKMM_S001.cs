namespace ElroNor.sapTransferEmri
{
    /// <summary>
    /// The header of a transfer order: user, receiving and sending store, sales organisation, and the
    /// sending and receiving warehouses (SAP codes and ids).
    /// </summary>
    public class ZVKMM_S001
    {
        public string KULLANICI { get; set; }
        public string ALICI { get; set; }
        public string GONDEREN { get; set; }
        public string SALESORG { get; set; }
        public string GONDEREN_DEPO { get; set; }
        public string ALICI_DEPO { get; set; }
        public long I_GONDEREN_DEPO { get; set; }
        public long I_ALICI_DEPO { get; set; }
    }
}
