using System.Runtime.Serialization;

namespace EltevanSurrogateLibrary.Genel.Pivot
{
    /// <summary>
    /// A filter on a field.
    /// </summary>
    [DataContract]
    public class TableLinkFiltre : TableLink
    {
        [DataMember]
        public FiltreType filtreType { get; set; }
    }
}
