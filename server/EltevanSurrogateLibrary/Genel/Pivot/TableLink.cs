using System.Runtime.Serialization;

namespace EltevanSurrogateLibrary.Genel.Pivot
{
    /// <summary>
    /// A field of a table that a filter or formula is about.
    /// </summary>
    [DataContract]
    public class TableLink
    {
        [DataMember]
        public string FIELD_NAME { get; set; }
    }
}
