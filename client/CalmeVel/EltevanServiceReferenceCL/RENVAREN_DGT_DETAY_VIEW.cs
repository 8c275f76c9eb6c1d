/*
 * A detail row view under the EltevanEntityLibrary namespace, which is a different namespace from
 * the EltevanEntitiyLibrarySc one used by other classes here and must stay as written. It links
 * BASLIK_ID, an SKU and the K_ and H_ depot ids with a MIKTAR quantity. It also carries many
 * optional product, store and season ids, optional quantity and ratio figures, shipping dates,
 * ONAY and TARIH.
 */
using System;
using System.Runtime.Serialization;

namespace CalmeVel.EltevanServiceReferenceCL {
    [DataContract(Name="RENVAREN_DGT_DETAY_VIEW", Namespace="http://schemas.datacontract.org/2004/07/EltevanEntityLibrary")]
    public class RENVAREN_DGT_DETAY_VIEW {
        /// <summary>
        /// The first six members are plain value types and read as 0 when absent; everything after
        /// them is nullable.
        /// </summary>
        [DataMember] public long ID { get; set; }
        [DataMember] public long BASLIK_ID { get; set; }
        [DataMember] public long SKU_ID { get; set; }
        [DataMember] public long K_DEPO_ID { get; set; }
        [DataMember] public long H_DEPO_ID { get; set; }
        [DataMember] public int MIKTAR { get; set; }
        [DataMember] public long? SATIS_KANAL_ID { get; set; }
        [DataMember] public long? SUBE_ID { get; set; }
        [DataMember] public long? DEPO_BASLIK_ID { get; set; }
        [DataMember] public long? DEPO_DETAY_ID { get; set; }
        [DataMember] public long? PRODUCT_ID { get; set; }
        [DataMember] public long? OPTION_ID { get; set; }
        [DataMember] public long? RENK_ID { get; set; }
        [DataMember] public long? SIZE_ID { get; set; }
        [DataMember] public long? MAINGROUP_ID { get; set; }
        [DataMember] public long? BRAND_ID { get; set; }
        [DataMember] public long? GENDER_ID { get; set; }
        [DataMember] public long? PRODUCTTYPE_ID { get; set; }
        [DataMember] public long? CATEGORY_ID { get; set; }
        [DataMember] public long? ATTRIBUTE1_ID { get; set; }
        /// <summary>
        /// The optional quantities stay null when the service leaves them out, so callers must
        /// check HasValue before doing arithmetic with them.
        /// </summary>
        [DataMember] public int? BY_ENV_MIKTAR { get; set; }
        [DataMember] public long? STYLE_ID { get; set; }
        [DataMember] public string STYLE_CODE { get; set; }
        [DataMember] public long? SEASON_ID { get; set; }
        [DataMember] public int? BY_GIRIS_MIKTAR { get; set; }
        [DataMember] public int? BY_NET_MIKTAR { get; set; }
        /// <summary>
        /// SATIS_ORANI is a nullable double; no range is enforced here.
        /// </summary>
        [DataMember] public double? SATIS_ORANI { get; set; }
        [DataMember] public int? KD_BY_ENV_MIKTAR { get; set; }
        [DataMember] public int? KD_TOP_DGT_MIKTAR { get; set; }
        [DataMember] public int? HD_TOP_DGT_MIKTAR { get; set; }
        /// <summary>
        /// The dates are nullable DateTime values; their Kind is written into the wire form, so
        /// local and UTC values are read differently.
        /// </summary>
        [DataMember] public DateTime? SON_SEVK_TARIHI { get; set; }
        [DataMember] public DateTime? ILK_SEVK_TARIHI { get; set; }
        [DataMember] public int? ONAY { get; set; }
        [DataMember] public DateTime? TARIH { get; set; }
    }
}
