using System.Runtime.Serialization;

namespace EltevanSurrogateLibrary.Genel.Pivot
{
    /// <summary>
    /// A filter on a field. A list of filters may hold formulas.
    /// </summary>
    [DataContract]
    [KnownType(typeof(TableLinkDagitimFormul))]
    public class TableLinkFiltre : TableLink
    {
        [DataMember]
        public FiltreType filtreType { get; set; }
        // The ids a list filter keeps, and the comparison and limit of a limit filter.
        [DataMember]
        public long[] filtreList { get; set; }
        [DataMember]
        public string limitBuyukKucuk { get; set; }
        [DataMember]
        public float limitDeger { get; set; }
    }
}
