using System.Runtime.Serialization;

namespace EltevanSurrogateLibrary.Genel.Pivot
{
    /// <summary>
    /// A distribution formula on a field: its table and variable, the computed value, the limit, the stock
    /// life rule (StokOmrEks, StokOmrVal, Stok) and its parameters DEG1 to DEG5.
    /// </summary>
    [DataContract]
    public class TableLinkDagitimFormul : TableLinkFiltre
    {
        [DataMember]
        public string tableLink { get; set; }
        [DataMember]
        public string var { get; set; }
        [DataMember]
        public float deFormulHesaped { get; set; }
        [DataMember]
        public System.DateTime? limitDegerDate { get; set; }
        [DataMember]
        public bool StokOmrEks { get; set; }
        [DataMember]
        public float StokOmrVal { get; set; }
        [DataMember]
        public float Stok { get; set; }
        [DataMember]
        public float DEG1 { get; set; }
        [DataMember]
        public float DEG2 { get; set; }
        [DataMember]
        public float DEG3 { get; set; }
        [DataMember]
        public float DEG4 { get; set; }
        [DataMember]
        public float DEG5 { get; set; }
    }
}
