/*
 * A product record with one required PRODUCT_ID and optional ids for option, style, size, color,
 * gender, main group, drop and many attribute, class, division and subgroup links, plus a material
 * code. It travels under the Material contract namespace as MATERIAL_S, whatever the class is
 * called.
 */
using System.Runtime.Serialization;

namespace CalmeVel.EltevanServiceReferenceCL {
    // A product. The server keeps none of the members from PRODUCTTYPE_ID on, so those arrive empty.
    [DataContract(Name="MATERIAL_S", Namespace="http://schemas.datacontract.org/2004/07/EltevanSurrogateLibrary.Material")]
    public class MATERIAL_S {
        /// <summary>
        /// PRODUCT_ID is the only plain long, so a reply without it deserializes as 0. Every other
        /// id is nullable and stays null when it is absent.
        /// </summary>
        [DataMember] public long PRODUCT_ID { get; set; }
        [DataMember] public long? OPTION_ID { get; set; }
        [DataMember] public long? STYLE_ID { get; set; }
        [DataMember] public long? SIZE_ID { get; set; }
        [DataMember] public long? COLOR_ID { get; set; }
        [DataMember] public long? ATTRIBUTE1_ID { get; set; }
        [DataMember] public long? GENDER_ID { get; set; }
        [DataMember] public long? MAINGROUP_ID { get; set; }
        [DataMember] public long? DROP_ID { get; set; }
        /// <summary>
        /// MATERIAL_CODE is the only text member. It falls between the id blocks here, but that has
        /// no effect, because members without an explicit Order serialize alphabetically.
        /// </summary>
        [DataMember] public string MATERIAL_CODE { get; set; }
        [DataMember] public long? PRODUCTTYPE_ID { get; set; }
        [DataMember] public long? CATEGORY_ID { get; set; }
        [DataMember] public long? ATTRIBUTE2_ID { get; set; }
        [DataMember] public long? ATTRIBUTE3_ID { get; set; }
        [DataMember] public long? ATTRIBUTE11_ID { get; set; }
        [DataMember] public long? ATTRIBUTE17_ID { get; set; }
        [DataMember] public long? ATTRIBUTE18_ID { get; set; }
        [DataMember] public long? ATTRIBUTE19_ID { get; set; }
        [DataMember] public long? ATTRIBUTE20_ID { get; set; }
        [DataMember] public long? MOATTRIBUTE1_ID { get; set; }
        [DataMember] public long? MOATTRIBUTE2_ID { get; set; }
        [DataMember] public long? CLASS_ID { get; set; }
        [DataMember] public long? DIVISION_ID { get; set; }
        [DataMember] public long? SUBGROUP_ID { get; set; }
    }
}
