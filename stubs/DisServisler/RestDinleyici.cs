// Part of the stand-ins for the outside services the distribution screen (FrmDagitim) calls: a small
// HTTP listener that hands each JSON request body to an answerer and writes its JSON answer back.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace DisServisler
{
    public static class RestDinleyici
    {
        /// <summary>Starts listening on prefix; cevap gets the request path and body and gives the answer.</summary>
        public static HttpListener Baslat(string prefix, Func<string, string, string> cevap)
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
                    string govde;
                    using (var reader = new StreamReader(context.Request.InputStream))
                        govde = reader.ReadToEnd();
                    byte[] yanit = Encoding.UTF8.GetBytes(cevap(context.Request.Url.AbsolutePath, govde));
                    context.Response.ContentType = "application/json; charset=utf-8";
                    context.Response.OutputStream.Write(yanit, 0, yanit.Length);
                    context.Response.Close();
                }
            });
            return listener;
        }
    }
}
