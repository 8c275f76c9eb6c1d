/*
 * Serializes one assortment master. It holds the company, CODE and NAME, two optional enum
 * master/value pairs sent as ids with codes, and an optional quantity.
 */
using System.Runtime.Serialization;

namespace EltevanSurrogateLibrary.Genel
{
    /// <summary>
    /// An assortment with the codes of its company, brand (enum 1) and gender (enum 2).
    /// </summary>
    [DataContract]
    public class MATERIAL_ASORTI_MASTER_S
    {
        [DataMember] public long ID { get; set; }
        [DataMember] public long COMPANY_ID { get; set; }
        [DataMember] public string COMPANY_CODE { get; set; }
        [DataMember] public string CODE { get; set; }
        [DataMember] public string NAME { get; set; }
        /// <summary>
        /// Each enum id is nullable, and its code text beside it travels separately.
        /// </summary>
        [DataMember] public long? ENUM_MASTER1_ID { get; set; }
        [DataMember] public string ENUM_MASTER1_CODE { get; set; }
        [DataMember] public long? ENUM_VALUE1_ID { get; set; }
        [DataMember] public string ENUM_VALUE1_CODE { get; set; }
        [DataMember] public long? ENUM_MASTER2_ID { get; set; }
        [DataMember] public string ENUM_MASTER2_CODE { get; set; }
        [DataMember] public long? ENUM_VALUE2_ID { get; set; }
        [DataMember] public string ENUM_VALUE2_CODE { get; set; }
        /// <summary>
        /// QUANTITY is int?, so a master with no total is sent as null.
        /// </summary>
        [DataMember] public int? QUANTITY { get; set; }
    }
}
