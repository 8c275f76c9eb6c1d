using System.Runtime.Serialization;

namespace EltevanSurrogateLibrary.Genel
{
    /// <summary>
    /// One size of an assortment, with the codes its Excel sheet shows.
    /// </summary>
    [DataContract]
    public class MATERIAL_ASORTI_DETAIL_S
    {
        [DataMember] public long ID { get; set; }
        [DataMember] public long MASTER_ID { get; set; }
        [DataMember] public string COMPANY_CODE { get; set; }
        [DataMember] public string ASORTI_CODE { get; set; }
        [DataMember] public long SIZE_ID { get; set; }
        [DataMember] public string SIZE_CODE { get; set; }
        [DataMember] public int QUANTITY { get; set; }
        [DataMember] public string GENDER { get; set; }
        [DataMember] public string BRAND { get; set; }
    }
}
