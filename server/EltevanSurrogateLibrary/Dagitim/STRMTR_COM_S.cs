/*
 * Carries one restriction row over a data contract. It holds non-nullable ids for option, style,
 * colour, store warehouse, season and company, each beside its name texts, plus brand and group
 * texts, a FORBIDDEN bool, a FORB int, a record date and DST_ID.
 */
using System;
using System.Runtime.Serialization;

namespace EltevanSurrogateLibrary.Dagitim
{
    /// <summary>A product-store restriction (STRMTR_COM) with the names of its option, style, colour, season, store and company.</summary>
    [DataContract]
    public class STRMTR_COM_S
    {
        [DataMember] public long ID { get; set; }
        [DataMember] public long OPTION_ID { get; set; }
        [DataMember] public string OPTION_NAME { get; set; }
        [DataMember] public long STYLE_ID { get; set; }
        [DataMember] public string STYLE_NAME { get; set; }
        [DataMember] public long COLOR_ID { get; set; }
        [DataMember] public string COLOR_NAME { get; set; }
        /// <summary>
        /// The store is keyed by WH_ID here. STORE_CODE, STORE_NAME and STOREFNAME are its texts.
        /// </summary>
        [DataMember] public long WH_ID { get; set; }
        [DataMember] public string STORE_CODE { get; set; }
        [DataMember] public string STORE_NAME { get; set; }
        [DataMember] public string STOREFNAME { get; set; }
        [DataMember] public string STOREBRAND { get; set; }
        [DataMember] public string STORETYPE { get; set; }
        [DataMember] public long SEASON_ID { get; set; }
        [DataMember] public string SEASON_NAME { get; set; }
        [DataMember] public long COMPANY_ID { get; set; }
        [DataMember] public string COMPANY { get; set; }
        [DataMember] public string BRAND_NAME { get; set; }
        [DataMember] public string MATERIAL_GROUP1 { get; set; }
        [DataMember] public string MATERIAL_GROUP2 { get; set; }
        [DataMember] public string INFO1 { get; set; }
        /// <summary>
        /// FORBIDDEN and FORB are separate members. Nothing in this class derives one from the
        /// other, so each travels exactly as it was set.
        /// </summary>
        [DataMember] public bool FORBIDDEN { get; set; }
        [DataMember] public int FORB { get; set; }
        /// <summary>
        /// REC_DATE is not nullable and reads as DateTime.MinValue when missing.
        /// </summary>
        [DataMember] public DateTime REC_DATE { get; set; }
        /// <summary>
        /// DST_ID is an int, while every other id here is a long.
        /// </summary>
        [DataMember] public int DST_ID { get; set; }
    }
}
