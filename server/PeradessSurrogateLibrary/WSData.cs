/*
 * Returns query rows as text columns. ServiceExternal.GetWSData returns arrays of it.
 */
using System.Runtime.Serialization;

namespace PeradessSurrogateLibrary
{
    /// <summary>One row of a query sent by the remote system: its first twenty columns as text.</summary>
    [DataContract]
    public struct WSData
    {
        /// <summary>
        /// Because WSData is a struct, an array of it never holds a null row; an unset column is a
        /// null string.
        /// </summary>
        [DataMember]
        public string Val1 { get; set; }
        [DataMember]
        public string Val2 { get; set; }
        [DataMember]
        public string Val3 { get; set; }
        [DataMember]
        public string Val4 { get; set; }
        [DataMember]
        public string Val5 { get; set; }
        [DataMember]
        public string Val6 { get; set; }
        [DataMember]
        public string Val7 { get; set; }
        [DataMember]
        public string Val8 { get; set; }
        [DataMember]
        public string Val9 { get; set; }
        [DataMember]
        public string Val10 { get; set; }
        [DataMember]
        public string Val11 { get; set; }
        [DataMember]
        public string Val12 { get; set; }
        [DataMember]
        public string Val13 { get; set; }
        [DataMember]
        public string Val14 { get; set; }
        [DataMember]
        public string Val15 { get; set; }
        [DataMember]
        public string Val16 { get; set; }
        [DataMember]
        public string Val17 { get; set; }
        [DataMember]
        public string Val18 { get; set; }
        [DataMember]
        public string Val19 { get; set; }
        /// <summary>
        /// Val20 is the last column; nothing further has a field.
        /// </summary>
        [DataMember]
        public string Val20 { get; set; }
    }
}
