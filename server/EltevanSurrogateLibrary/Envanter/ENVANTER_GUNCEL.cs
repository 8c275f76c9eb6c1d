using System.Runtime.Serialization;
using EltevanEntitiyLibrarySc;
using EltevanSurrogateLibrary.Material;

namespace EltevanSurrogateLibrary.Envanter
{
    /// <summary>
    /// A stock row of one product in one warehouse during a distribution: the stock record, the product,
    /// and what the run works out for it (net stock, min/max, need, surplus, shelf life, trend, sales).
    /// </summary>
    [DataContract]
    public class ENVANTER_GUNCEL
    {
        [DataMember]
        public INVENTORY envanter { get; set; }
        [DataMember]
        public MATERIAL_S material { get; set; }
        [DataMember]
        public long WH_ID { get; set; }
        [DataMember]
        public long? STORE_ID { get; set; }
        [DataMember]
        public long STORE_WH_ID { get; set; }
        [DataMember]
        public long STYLE_ID { get; set; }
        [DataMember]
        public int NET_MIKTAR { get; set; }
        [DataMember]
        public int MIN_QTY { get; set; }
        [DataMember]
        public int MAX_QTY { get; set; }
        [DataMember]
        public int IHT_MIKTAR { get; set; }
        [DataMember]
        public int GUN_IHT_MIKTAR { get; set; }
        [DataMember]
        public int FZL_MIKTAR { get; set; }
        [DataMember]
        public int DFF_QTY { get; set; }
        [DataMember]
        public int RAF_OMRU { get; set; }
        [DataMember]
        public float TREND { get; set; }
        [DataMember]
        public decimal SATIS_MIKTAR { get; set; }
        // The store's sales channel, type and region, its sell-through, today's distributed in and out,
        // and the ordered and shipped totals, as the distribution screen lists them.
        [DataMember]
        public long? SALES_CHANNEL_ID { get; set; }
        [DataMember]
        public long? STORE_TYPE_ID { get; set; }
        [DataMember]
        public long? REGION_ID { get; set; }
        [DataMember]
        public int STR_QTY { get; set; }
        [DataMember]
        public int DGT_GIREN { get; set; }
        [DataMember]
        public int DGT_CIKAN { get; set; }
        [DataMember]
        public int TOP_SIP { get; set; }
        [DataMember]
        public int TOP_SEVK { get; set; }
    }
}
