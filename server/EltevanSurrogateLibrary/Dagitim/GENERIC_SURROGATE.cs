/*
 * Carries a generic row of thirteen nullable long ids, eight strings and one nullable int over a
 * data contract. Each slot means only what the code that fills it decides.
 */
using System.Runtime.Serialization;

namespace EltevanSurrogateLibrary.Dagitim
{
    /// <summary>
    /// A row of numbered ids, texts and a number, for lookups and lists whose shape the caller chooses.
    /// </summary>
    [DataContract]
    public class GENERIC_SURROGATE
    {
        /// <summary>
        /// Without an Order on DataMember, the serializer writes members alphabetically by ordinal
        /// comparison. ID1 is followed by ID10 to ID13, and only then by ID2, whatever the order in
        /// the source.
        /// </summary>
        [DataMember]
        public long? ID1 { get; set; }
        [DataMember]
        public long? ID2 { get; set; }
        [DataMember]
        public long? ID3 { get; set; }
        [DataMember]
        public long? ID4 { get; set; }
        [DataMember]
        public long? ID5 { get; set; }
        [DataMember]
        public long? ID6 { get; set; }
        [DataMember]
        public long? ID7 { get; set; }
        [DataMember]
        public long? ID8 { get; set; }
        [DataMember]
        public long? ID9 { get; set; }
        [DataMember]
        public long? ID10 { get; set; }
        [DataMember]
        public long? ID11 { get; set; }
        [DataMember]
        public long? ID12 { get; set; }
        [DataMember]
        public long? ID13 { get; set; }
        /// <summary>
        /// Each property name is its element name on the wire. Renaming STRVALn or IDn changes what
        /// readers must look for.
        /// </summary>
        [DataMember]
        public string STRVAL1 { get; set; }
        [DataMember]
        public string STRVAL2 { get; set; }
        [DataMember]
        public string STRVAL3 { get; set; }
        [DataMember]
        public string STRVAL4 { get; set; }
        /// <summary>
        /// INTVAL1 sits between STRVAL4 and STRVAL5 in the source, but on the wire it is placed
        /// alphabetically between the IDs and the STRVALs. It is null when unused.
        /// </summary>
        [DataMember]
        public int? INTVAL1 { get; set; }
        [DataMember]
        public string STRVAL5 { get; set; }
        [DataMember]
        public string STRVAL6 { get; set; }
        [DataMember]
        public string STRVAL7 { get; set; }
        [DataMember]
        public string STRVAL8 { get; set; }
    }
}
