// Stand-in for the SAP transfer-order service (RFC ZVKRD_TRANSFER_EMRI) that the server's
// SendTransferEmriRfc calls: a small HTTP listener on this machine that reads the order it receives
// (operation, header, lines) and answers with a document number or an error, as XML.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace SapTransferEmri
{
    public static class SapStandIn
    {
        /// <summary>Starts listening on prefix (e.g. http://127.0.0.1:8736/sap/ZTRANSFER_EMIRLERI/); stop it to end.</summary>
        public static HttpListener Baslat(string prefix)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Task.Run(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); }
                    catch (Exception) { return; }
                    XElement istek;
                    using (var reader = new StreamReader(context.Request.InputStream))
                        istek = XElement.Parse(reader.ReadToEnd());
                    byte[] cevap = Encoding.UTF8.GetBytes(Cevap(istek).ToString());
                    context.Response.ContentType = "text/xml; charset=utf-8";
                    context.Response.OutputStream.Write(cevap, 0, cevap.Length);
                    context.Response.Close();
                }
            });
            return listener;
        }

        /// <summary>
        /// "Create" with at least one line gives message type S and document number
        /// TE-sender-receiver-lines; anything else gives type E with the reason.
        /// </summary>
        private static XElement Cevap(XElement istek)
        {
            var header = istek.Element("HEADER");
            var lines = istek.Element("LINES")?.Elements("ZVKMM_S002").ToList();
            string tip = "S", belge = "", mesaj;
            if ((string)istek.Element("ISLEM") != "Create")
            {
                tip = "E";
                mesaj = "Bilinmeyen işlem: " + (string)istek.Element("ISLEM");
            }
            else if (lines == null || lines.Count == 0)
            {
                tip = "E";
                mesaj = "Transfer emrinde kalem yok.";
            }
            else
            {
                belge = "TE-" + (string)header?.Element("GONDEREN") + "-" + (string)header?.Element("ALICI") + "-" + lines.Count;
                mesaj = lines.Count + " kalem, " + lines.Sum(l => (decimal?)l.Element("MENGE") ?? 0) + " adet";
            }
            return new XElement("ZVKRD_TRANSFER_EMRIResponse",
                new XElement("EV_TIP", tip), new XElement("EV_BELGE_NO", belge), new XElement("EV_MESAJ", mesaj));
        }
    }
}
