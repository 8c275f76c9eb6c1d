/*
 * Holds one transfer-order line in the shape XmlSerializer writes it. Each decimal field is paired
 * with an XmlIgnore'd flag of the same name plus "Specified".
 */
namespace ElroNor.sapTransferEmri
{
    /// <summary>
    /// A line of a transfer order. A numeric field is sent only when its ...Specified flag is set.
    /// </summary>
    public class ZVKMM_S002
    {
        public string MATNR { get; set; }
        /// <summary>
        /// XmlSerializer writes MENGE only when MENGESpecified is true. The flag defaults to false,
        /// so MENGE = 5 is left out unless the flag is also set.
        /// </summary>
        public decimal MENGE { get; set; }
        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML; the same pattern repeats for every
        /// decimal below.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool MENGESpecified { get; set; }
        public string MEINS { get; set; }
        public decimal H_IHTIYAC { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool H_IHTIYACSpecified { get; set; }
        public decimal H_ENVANTER { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool H_ENVANTERSpecified { get; set; }
        public string H_RAF_OMRU { get; set; }
        public decimal H_SATIS { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool H_SATISSpecified { get; set; }
        public string H_TREND { get; set; }
        public decimal K_ENVANTER { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool K_ENVANTERSpecified { get; set; }
        public decimal K_FAZLA { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool K_FAZLASpecified { get; set; }
        public string K_RAF_OMRU { get; set; }
        public decimal K_SATIS { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool K_SATISSpecified { get; set; }
        public string K_TREND { get; set; }
    }
}
