/*
 * Extends the filter link with the members sent for a distribution formula. Every member here is a
 * DataMember, so renaming a property changes its name on the wire.
 */
using System;
using System.Runtime.Serialization;

namespace CalmeVel.EltevanServiceReferenceCL {
    [DataContract(Name="TableLinkDagitimFormul", Namespace="http://schemas.datacontract.org/2004/07/EltevanSurrogateLibrary.Genel.Pivot")]
    public class TableLinkDagitimFormul : TableLinkFiltre {
        /// <summary>
        /// This is a plain string, separate from the link members inherited from TableLink.
        /// </summary>
        [DataMember] public string tableLink { get; set; }
        [DataMember] public string var { get; set; }
        [DataMember] public float deFormulHesaped { get; set; }
        /// <summary>
        /// Nullable, so the message can carry no date at all.
        /// </summary>
        [DataMember] public DateTime? limitDegerDate { get; set; }
        [DataMember] public bool StokOmrEks { get; set; }
        [DataMember] public float StokOmrVal { get; set; }
        [DataMember] public float Stok { get; set; }
        [DataMember] public float DEG1 { get; set; }
        [DataMember] public float DEG2 { get; set; }
        [DataMember] public float DEG3 { get; set; }
        [DataMember] public float DEG4 { get; set; }
        [DataMember] public float DEG5 { get; set; }
    }
}
