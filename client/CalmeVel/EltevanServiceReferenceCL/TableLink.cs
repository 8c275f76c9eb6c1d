using System.Runtime.Serialization;

namespace CalmeVel.EltevanServiceReferenceCL {
    // A field that a filter is about. Only FIELD_NAME travels; the rest describes the link on the screen (TableLinksLocal).
    [DataContract(Name="TableLink", Namespace="http://schemas.datacontract.org/2004/07/EltevanSurrogateLibrary.Genel.Pivot")]
    public class TableLink {
        [DataMember] public MATERIAL_FIELD_NAME FIELD_NAME { get; set; }
        public int ID { get; set; }
        public string TABLE_NAME { get; set; }
        public string CAPTION { get; set; }
        public string FIELD_NAME_CAP { get; set; }
        public string FIELD_TYPE { get; set; }
        public MATERIAL_FIELD_NAME FIELD_NAME_HAREKET { get; set; }
    }
}
