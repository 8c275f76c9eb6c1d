using System.Runtime.Serialization;

namespace ZalveRel.sapTransferEmri
{
    // The header of a SAP transfer order: the distribution, its date, description and type, and the
    // sending and receiving plant and storage location.
    [DataContract(Namespace = "urn:renvaren:sap:transferemri")]
    public class ZVKMM_S001
    {
        [DataMember] public string ZZVELLAVIAID { get; set; }
        [DataMember] public string DATUM_D { get; set; }
        [DataMember] public string DESCRIPTION { get; set; }
        [DataMember] public string ZZTYPE { get; set; }
        [DataMember] public string RESWK { get; set; }
        [DataMember] public string RESLO { get; set; }
        [DataMember] public string WERKS { get; set; }
        [DataMember] public string LGORT { get; set; }
    }
}
