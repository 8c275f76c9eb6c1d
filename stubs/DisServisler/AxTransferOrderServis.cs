// Stand-in for the Axapta (AIF) transfer-order service that the distribution screen's ERP send
// (CreateTransferOrderAx) calls: it keeps the transfer-order headers it receives and answers with one
// transfer-order number per header, or a fault when a header has no lines.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace DisServisler
{
    public static class AxTransferOrderServis
    {
        public const string Ns = "urn:renvaren:ax:transferorder";
        public static readonly List<ETGVellaviaAIFCreateTransferOrderHeader> Emirler = new List<ETGVellaviaAIFCreateTransferOrderHeader>();

        /// <summary>address e.g. http://127.0.0.1:8751/AxTransferOrder</summary>
        public static ServiceHost Baslat(string address)
        {
            var host = new ServiceHost(typeof(Servis));
            host.AddServiceEndpoint(typeof(IAxTransferOrder), new BasicHttpBinding(), address);
            host.Open();
            return host;
        }

        [ServiceContract(Name = "AxTransferOrder", Namespace = Ns)]
        public interface IAxTransferOrder
        {
            [OperationContract]
            string[] createTransferOrder(ETGVellaviaAIFCreateTransferOrderHeader[] headers, long dagitimId);
        }

        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, IncludeExceptionDetailInFaults = true)]
        private class Servis : IAxTransferOrder
        {
            public string[] createTransferOrder(ETGVellaviaAIFCreateTransferOrderHeader[] headers, long dagitimId)
            {
                var bos = (headers ?? new ETGVellaviaAIFCreateTransferOrderHeader[0]).FirstOrDefault(h => h.lines == null || h.lines.Length == 0);
                if (headers == null || headers.Length == 0 || bos != null)
                    throw new FaultException("Transfer emri kalemsiz: " + (bos == null ? "" : bos.inventLocationIdFrom + "->" + bos.inventLocationIdTo));
                lock (Emirler) Emirler.AddRange(headers);
                return headers.Select((h, i) => "TO" + dagitimId + "-" + (i + 1) + " " + h.inventLocationIdFrom + "->" + h.inventLocationIdTo + " " + h.lines.Sum(l => l.qty) + " adet").ToArray();
            }
        }

        [DataContract(Name = "ETGVellaviaAIFCreateTransferOrderHeader", Namespace = Ns)]
        public class ETGVellaviaAIFCreateTransferOrderHeader
        {
            [DataMember] public string inventLocationIdFrom { get; set; }
            [DataMember] public string inventLocationIdTo { get; set; }
            [DataMember] public DateTime shipDate { get; set; }
            [DataMember] public DateTime receiveDate { get; set; }
            [DataMember] public ETGVellaviaAIFCreateTransferOrderLine[] lines { get; set; }
        }

        [DataContract(Name = "ETGVellaviaAIFCreateTransferOrderLine", Namespace = Ns)]
        public class ETGVellaviaAIFCreateTransferOrderLine
        {
            [DataMember] public string itemId { get; set; }
            [DataMember] public decimal qty { get; set; }
        }
    }
}
