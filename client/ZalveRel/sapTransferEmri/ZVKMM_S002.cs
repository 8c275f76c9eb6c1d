using System.Runtime.Serialization;

namespace ZalveRel.sapTransferEmri
{
    // A line of a SAP transfer order with both sides' need, stock, sales, shelf life and trend. The
    // ...Specified flags are SAP's marks of a value given; every value travels.
    [DataContract(Namespace = "urn:renvaren:sap:transferemri")]
    public class ZVKMM_S002
    {
        [DataMember] public string MATNR { get; set; }
        [DataMember] public decimal MENGE { get; set; }
        [DataMember] public string MEINS { get; set; }
        [DataMember] public decimal H_IHTIYAC { get; set; }
        [DataMember] public decimal H_ENVANTER { get; set; }
        [DataMember] public string H_RAF_OMRU { get; set; }
        [DataMember] public decimal H_SATIS { get; set; }
        [DataMember] public string H_TREND { get; set; }
        [DataMember] public decimal K_ENVANTER { get; set; }
        [DataMember] public decimal K_FAZLA { get; set; }
        [DataMember] public string K_RAF_OMRU { get; set; }
        [DataMember] public decimal K_SATIS { get; set; }
        [DataMember] public string K_TREND { get; set; }
        public bool MENGESpecified { get; set; }
        public bool H_IHTIYACSpecified { get; set; }
        public bool H_ENVANTERSpecified { get; set; }
        public bool H_SATISSpecified { get; set; }
        public bool K_ENVANTERSpecified { get; set; }
        public bool K_FAZLASpecified { get; set; }
        public bool K_SATISSpecified { get; set; }
    }
}
