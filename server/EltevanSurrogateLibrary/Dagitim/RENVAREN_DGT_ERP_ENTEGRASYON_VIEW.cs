using System.Runtime.Serialization;

namespace EltevanSurrogateLibrary.Dagitim
{
    /// <summary>
    /// A line of a distribution as the ERP takes it: source and target warehouse with their codes, the
    /// product code and the amount.
    /// </summary>
    [DataContract]
    public class RENVAREN_DGT_ERP_ENTEGRASYON_VIEW
    {
        [DataMember]
        public long K_DEPO_ID { get; set; }
        [DataMember]
        public string K_DEPO_CODE { get; set; }
        [DataMember]
        public long H_DEPO_ID { get; set; }
        [DataMember]
        public string H_DEPO_CODE { get; set; }
        [DataMember]
        public string ITEM_ID { get; set; }
        [DataMember]
        public int MIKTAR { get; set; }
    }
}
