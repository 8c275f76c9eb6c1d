/*
 * A wide, untyped row that several operations use for records of different shapes, among them
 * getOptions, updateOption, getBgmSizeList, getDstExcel, getWmsList and getTanimList. It has
 * numbered slots of long IDs, strings, ints, decimals and dates, and every slot is nullable. The
 * operation that fills a row decides what each slot means; this type does not, so the caller must
 * read each slot the way that operation wrote it.
 */
using System.Runtime.Serialization;

namespace CalmeVel.EltevanServiceReferenceCL {
    [DataContract(Name="GENERIC_SURROGATE", Namespace="http://schemas.datacontract.org/2004/07/EltevanSurrogateLibrary.Dagitim")]
    public class GENERIC_SURROGATE {
        /// <summary>
        /// There are fifteen ID slots: ID1 to ID13 here, and ID14 and ID15 further down.
        /// </summary>
        [DataMember] public long? ID1 { get; set; }
        [DataMember] public long? ID2 { get; set; }
        [DataMember] public long? ID3 { get; set; }
        [DataMember] public long? ID4 { get; set; }
        [DataMember] public long? ID5 { get; set; }
        [DataMember] public long? ID6 { get; set; }
        [DataMember] public long? ID7 { get; set; }
        [DataMember] public long? ID8 { get; set; }
        [DataMember] public long? ID9 { get; set; }
        [DataMember] public long? ID10 { get; set; }
        [DataMember] public long? ID11 { get; set; }
        [DataMember] public long? ID12 { get; set; }
        [DataMember] public long? ID13 { get; set; }
        /// <summary>
        /// There are thirty string slots, STRVAL1 to STRVAL30, declared in three runs with int
        /// slots between them.
        /// </summary>
        [DataMember] public string STRVAL1 { get; set; }
        [DataMember] public string STRVAL2 { get; set; }
        [DataMember] public string STRVAL3 { get; set; }
        [DataMember] public string STRVAL4 { get; set; }
        /// <summary>
        /// There are ten int slots: INTVAL1 here, INTVAL2 to INTVAL7 after STRVAL10, and INTVAL8 to
        /// INTVAL10 after STRVAL30.
        /// </summary>
        [DataMember] public int? INTVAL1 { get; set; }
        [DataMember] public string STRVAL5 { get; set; }
        [DataMember] public string STRVAL6 { get; set; }
        [DataMember] public string STRVAL7 { get; set; }
        [DataMember] public string STRVAL8 { get; set; }
        [DataMember] public string STRVAL9 { get; set; }
        [DataMember] public string STRVAL10 { get; set; }
        [DataMember] public int? INTVAL2 { get; set; }
        [DataMember] public int? INTVAL3 { get; set; }
        [DataMember] public int? INTVAL4 { get; set; }
        [DataMember] public int? INTVAL5 { get; set; }
        [DataMember] public int? INTVAL6 { get; set; }
        [DataMember] public int? INTVAL7 { get; set; }
        /// <summary>
        /// Declaration order does not set the wire order. Members without an Order are written
        /// sorted by name, so ID1, ID10, ID11 and so on through ID15 come before ID2.
        /// </summary>
        [DataMember] public long? ID14 { get; set; }
        [DataMember] public long? ID15 { get; set; }
        [DataMember] public string STRVAL11 { get; set; }
        [DataMember] public string STRVAL12 { get; set; }
        [DataMember] public string STRVAL13 { get; set; }
        [DataMember] public string STRVAL14 { get; set; }
        [DataMember] public string STRVAL15 { get; set; }
        [DataMember] public string STRVAL16 { get; set; }
        [DataMember] public string STRVAL17 { get; set; }
        [DataMember] public string STRVAL18 { get; set; }
        [DataMember] public string STRVAL19 { get; set; }
        [DataMember] public string STRVAL20 { get; set; }
        [DataMember] public string STRVAL21 { get; set; }
        [DataMember] public string STRVAL22 { get; set; }
        [DataMember] public string STRVAL23 { get; set; }
        [DataMember] public string STRVAL24 { get; set; }
        [DataMember] public string STRVAL25 { get; set; }
        [DataMember] public string STRVAL26 { get; set; }
        [DataMember] public string STRVAL27 { get; set; }
        [DataMember] public string STRVAL28 { get; set; }
        [DataMember] public string STRVAL29 { get; set; }
        [DataMember] public string STRVAL30 { get; set; }
        [DataMember] public int? INTVAL8 { get; set; }
        [DataMember] public int? INTVAL9 { get; set; }
        [DataMember] public int? INTVAL10 { get; set; }
        /// <summary>
        /// There are ten decimal slots, DECVAL1 to DECVAL10.
        /// </summary>
        [DataMember] public decimal? DECVAL1 { get; set; }
        [DataMember] public decimal? DECVAL2 { get; set; }
        [DataMember] public decimal? DECVAL3 { get; set; }
        [DataMember] public decimal? DECVAL4 { get; set; }
        [DataMember] public decimal? DECVAL5 { get; set; }
        [DataMember] public decimal? DECVAL6 { get; set; }
        [DataMember] public decimal? DECVAL7 { get; set; }
        [DataMember] public decimal? DECVAL8 { get; set; }
        [DataMember] public decimal? DECVAL9 { get; set; }
        [DataMember] public decimal? DECVAL10 { get; set; }
        /// <summary>
        /// There are three date slots, DATVAL1 to DATVAL3; an unused slot stays null rather than
        /// holding a default date.
        /// </summary>
        [DataMember] public System.DateTime? DATVAL1 { get; set; }
        [DataMember] public System.DateTime? DATVAL2 { get; set; }
        [DataMember] public System.DateTime? DATVAL3 { get; set; }
    }
}
