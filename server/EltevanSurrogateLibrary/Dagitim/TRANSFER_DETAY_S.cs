using System.Runtime.Serialization;

namespace EltevanSurrogateLibrary.Dagitim
{
    /// <summary>
    /// A saved transfer line with its sending and receiving warehouses (ids and SAP codes).
    /// </summary>
    [DataContract]
    public class TRANSFER_DETAY_S
    {
        [DataMember]
        public DST_DETAIL_S DST_DETAIL { get; set; }
        [DataMember]
        public long GONDEREN_DEPO { get; set; }
        [DataMember]
        public long ALICI_DEPO { get; set; }
        [DataMember]
        public string GONDEREN_DEPO_KODU { get; set; }
        [DataMember]
        public string ALICI_DEPO_KODU { get; set; }
    }
}
