/*
 * Adds the filter members that travel beside TableLink's FIELD_NAME. The KnownType lets a
 * TableLinkDagitimFormul be sent or received wherever a TableLinkFiltre is declared.
 */
using System.Runtime.Serialization;

namespace CalmeVel.EltevanServiceReferenceCL {
    [DataContract(Name="TableLinkFiltre", Namespace="http://schemas.datacontract.org/2004/07/EltevanSurrogateLibrary.Genel.Pivot")]
    [KnownType(typeof(TableLinkDagitimFormul))]
    public class TableLinkFiltre : TableLink {
        [DataMember] public FiltreType filtreType { get; set; }
        [DataMember] public long[] filtreList { get; set; }
        [DataMember] public DagitimFormulIslem limitBuyukKucuk { get; set; }
        [DataMember] public float limitDeger { get; set; }
    }
}
