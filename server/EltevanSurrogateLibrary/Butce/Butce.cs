/*
 * Gathers a budget's header, hierarchy, rows, periods, chosen values, formulas and figures into
 * one data contract.
 */
using System.Runtime.Serialization;
using EltevanEntitiyLibrarySc;

namespace EltevanSurrogateLibrary.Butce
{
    /// <summary>A budget with its levels, rows, periods, chosen values and one revision's figures.</summary>
    [DataContract]
    public class Butce
    {
        [DataMember]
        public RENVAREN_BUTCE_BASLIK butceBaslik { get; set; }
        /// <summary>
        /// Arrays left out of the incoming data deserialize as null rather than empty.
        /// </summary>
        [DataMember]
        public KirilimSurrogate[] hiyerarsi { get; set; }
        [DataMember]
        public ButceDetaySurrogate[] butceBoyutlari { get; set; }
        [DataMember]
        public RENVAREN_BUTCE_DETAY_DONEM[] butceDetayDonemleri { get; set; }
        [DataMember]
        public DegerSurrogate[] butceSecilenBirimler { get; set; }
        [DataMember]
        public RENVAREN_BUTCE_SECILEN_DEGER[] secilenDegerlerinFormulleri { get; set; }
        [DataMember]
        public RENVAREN_BUTCE_DETAY_BIRIM[] rakamlar { get; set; }
    }
}
