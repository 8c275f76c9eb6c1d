using System.Runtime.Serialization;
using EltevanSurrogateLibrary;
using EltevanSurrogateLibrary.Genel.Pivot;

namespace DagitimKütüphaneSc.Classes
{
    /// <summary>
    /// A distribution order: the method, the products and the source and target warehouses chosen, the
    /// source and target formulas and sort orders, and the switches and amounts that steer the run.
    /// The namespace is written out: the one made from the CLR namespace escapes its "ü".
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/DagitimKütüphaneSc.Classes")]
    public class DagitimEmri
    {
        [DataMember]
        public DagitimYontemiTipi dy { get; set; }
        [DataMember]
        public long[] productIDs { get; set; }
        [DataMember]
        public long[] kaynakDepoIds { get; set; }
        [DataMember]
        public long[] hedefDepoIds { get; set; }
        [DataMember]
        public TableLinkDagitimFormul[] kaynakFormuller { get; set; }
        [DataMember]
        public TableLinkDagitimFormul[] hedefFormuller { get; set; }
        [DataMember]
        public string[] kaynakSiralamaMT { get; set; }
        [DataMember]
        public string[] hedefSiralamaMT { get; set; }
        [DataMember]
        public bool koliLimit { get; set; }
        [DataMember]
        public bool sifirDagitim { get; set; }
        [DataMember]
        public bool minmaxKontrol { get; set; }
        [DataMember]
        public bool lotluDagit { get; set; }
        [DataMember]
        public bool ihtiyacHesapla { get; set; }
        [DataMember]
        public bool kcmSezon { get; set; }
        [DataMember]
        public int maxDagitim { get; set; }
        [DataMember]
        public int dagitimMiktar { get; set; }
        [DataMember]
        public int optionDagitimMiktar { get; set; }
        [DataMember]
        public int modelDagitimMiktar { get; set; }
        [DataMember]
        public int ihtiyacGun { get; set; }
        [DataMember]
        public int fazlaGun { get; set; }
        [DataMember]
        public DagitimTipi dt { get; set; }
        [DataMember]
        public long[] sezon { get; set; }
        [DataMember]
        public bool TR1TO2 { get; set; }
    }
}
