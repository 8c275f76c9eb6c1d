// Stand-in for the renrirex order service (REST, POST vellavia/createOrder) that the distribution
// screen sends a RENRIREX distribution to: it keeps the orders it receives and answers with a
// RestMessage (code, description, detail) that counts them.
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DisServisler
{
    public static class RenrirexServis
    {
        public static readonly List<JObject> Siparisler = new List<JObject>();

        /// <summary>prefix e.g. http://127.0.0.1:7780/renrirex-service/</summary>
        public static HttpListener Baslat(string prefix) => RestDinleyici.Baslat(prefix, Cevap);

        private static string Cevap(string yol, string govde)
        {
            if (!yol.EndsWith("/vellavia/createOrder"))
                return JsonConvert.SerializeObject(new { code = "404", description = "Bilinmeyen işlem", detail = yol });
            var gelen = JArray.Parse(govde).Cast<JObject>().ToList();
            lock (Siparisler) Siparisler.AddRange(gelen);
            int satir = gelen.Sum(o => (o["details"] as JArray)?.Count ?? 0);
            return JsonConvert.SerializeObject(new
            {
                code = gelen.Count == 0 ? "400" : "200",
                description = gelen.Count + " sipariş, " + satir + " satır alındı",
                detail = string.Join("; ", gelen.Select(o => o["rowNumber"] + ": " + o["sender"] + "->" + o["receiver"] + " " + o["details"]?.Sum(d => (int?)d["quantity"] ?? 0) + " adet"))
            });
        }
    }
}
