using System.Runtime.Serialization;

namespace EltevanEntityLibrary
{
    /// <summary>
    /// The distribution lines of a report.
    /// </summary>
    [DataContract]
    public class DagitimVeri
    {
        [DataMember]
        public RENVAREN_DGT_DETAY_VIEW[] DETAY { get; set; }
    }
}
