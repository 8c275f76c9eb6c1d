/*
 * A product quantity with a source and a target phase, its season, supplier, channels and order
 * figures. ServiceExternal.getSafhaPositionsExternal returns arrays of it.
 */
using System.Runtime.Serialization;
using EltevanEntitiyLibrarySc;

namespace EltevanSurrogateLibrary.TedarikZinciri
{
    [DataContract]
    public class SAFHAPOSITION_S
    {
        /// <summary>
        /// The product and the sales channel each come twice, as an id and as an entity. The entity
        /// is a reference and can be null even when its id is set.
        /// </summary>
        [DataMember]
        public long PRODUCT_ID { get; set; }
        [DataMember]
        public MATERIAL_PRODUCT CLC_PRODUCT { get; set; }
        [DataMember]
        public double QUANTITY { get; set; }
        [DataMember]
        public long SALESCHANNEL_ID { get; set; }
        [DataMember]
        public SALES_CHANNEL SALESCHANNEL { get; set; }
        [DataMember]
        public long SEASON_ID { get; set; }
        [DataMember]
        public long SOURCE_DETAIL_ID { get; set; }
        [DataMember]
        public long SOURCE_SAFHA_ID { get; set; }
        [DataMember]
        public long TARGET_SAFHA_ID { get; set; }
        [DataMember]
        public long TEDARIKCI_ID { get; set; }
        [DataMember]
        public long TEDARIK_KANAL_ID { get; set; }
        [DataMember]
        public double ORDER_TOTAL { get; set; }
        [DataMember]
        public long SASDETAILID { get; set; }
        [DataMember]
        public int PO_TYPE { get; set; }
        /// <summary>
        /// Both dates are non-nullable DateTime, so an unset one is DateTime.MinValue.
        /// </summary>
        [DataMember]
        public System.DateTime CreateDate { get; set; }
        [DataMember]
        public System.DateTime UpdateDate { get; set; }
    }
}
