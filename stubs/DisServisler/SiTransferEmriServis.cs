// Stand-in for the SAP transfer-order service SI_TRANSFER_EMRI_OS (SOAP) that the distribution screen
// sends a RENRIREX distribution to in test mode: it keeps each order (header and lines) it receives and
// answers with a document number and a message, or an error when the order has no lines.
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace DisServisler
{
    public static class SiTransferEmriServis
    {
        public const string Ns = "urn:renvaren:sap:transferemri";
        public static readonly List<ZVKMM_S001> Basliklar = new List<ZVKMM_S001>();

        /// <summary>address e.g. http://127.0.0.1:8750/SI_TRANSFER_EMRI_OS</summary>
        public static ServiceHost Baslat(string address)
        {
            var host = new ServiceHost(typeof(Servis));
            host.AddServiceEndpoint(typeof(ISI_TRANSFER_EMRI_OS), new BasicHttpBinding(), address);
            host.Open();
            return host;
        }

        [ServiceContract(Name = "SI_TRANSFER_EMRI_OS", Namespace = Ns)]
        public interface ISI_TRANSFER_EMRI_OS
        {
            [OperationContract]
            string SI_TRANSFER_EMRI_OS(ZVKMM_S001 header, ZVKMM_S002[] del, out string cn);
        }

        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, IncludeExceptionDetailInFaults = true)]
        private class Servis : ISI_TRANSFER_EMRI_OS
        {
            public string SI_TRANSFER_EMRI_OS(ZVKMM_S001 header, ZVKMM_S002[] del, out string cn)
            {
                lock (Basliklar) Basliklar.Add(header);
                if (del == null || del.Length == 0)
                {
                    cn = "";
                    return "E: Transfer emrinde kalem yok.";
                }
                cn = "TE-" + header.RESWK + "-" + header.WERKS + "-" + del.Length;
                return "S: " + del.Length + " kalem, " + del.Sum(d => d.MENGE) + " adet";
            }
        }

        [DataContract(Name = "ZVKMM_S001", Namespace = Ns)]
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

        [DataContract(Name = "ZVKMM_S002", Namespace = Ns)]
        public class ZVKMM_S002
        {
            [DataMember] public string MATNR { get; set; }
            [DataMember] public decimal MENGE { get; set; }
            [DataMember] public string MEINS { get; set; }
        }
    }
}
