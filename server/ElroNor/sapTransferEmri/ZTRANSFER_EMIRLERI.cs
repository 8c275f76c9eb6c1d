using System.Configuration;
using System.Net;
using System.Xml.Serialization;

namespace ElroNor.sapTransferEmri
{
    /// <summary>
    /// Client of the SAP transfer-order service (ZVKRD_TRANSFER_EMRI) at the address in the
    /// "sapTransferEmri" setting. The request and the answer travel as XML.
    /// </summary>
    public class ZTRANSFER_EMIRLERI
    {
        public ZTRANSFER_EMIRLERI()
        {
            Url = ConfigurationManager.AppSettings["sapTransferEmri"];
        }

        public string Url { get; set; }

        /// <summary>Milliseconds to wait for the answer.</summary>
        public int Timeout { get; set; } = 100000;

        public ZVKRD_TRANSFER_EMRIResponse ZVKRD_TRANSFER_EMRI(ZVKMM_S001 header, ZVKMM_S002[] lines, string islem)
        {
            var istek = (HttpWebRequest)WebRequest.Create(Url);
            istek.Method = "POST";
            istek.ContentType = "text/xml; charset=utf-8";
            istek.Timeout = Timeout;
            using (var akis = istek.GetRequestStream())
                new XmlSerializer(typeof(ZVKRD_TRANSFER_EMRI)).Serialize(akis, new ZVKRD_TRANSFER_EMRI { ISLEM = islem, HEADER = header, LINES = lines });
            using (var cevap = istek.GetResponse())
            using (var akis = cevap.GetResponseStream())
                return (ZVKRD_TRANSFER_EMRIResponse)new XmlSerializer(typeof(ZVKRD_TRANSFER_EMRIResponse)).Deserialize(akis);
        }
    }
}
