// Stand-in for the IntegratorService (REST, POST Connect) that the distribution screen logs in to for
// a BR distribution: it keeps the logins it receives and answers each with a token, a status code
// (200 when a user name and database are given, else 401) and a RestMessage's code and description.
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DisServisler
{
    public static class IntegratorServis
    {
        public static readonly List<JObject> Girisler = new List<JObject>();

        /// <summary>prefix e.g. http://127.0.0.1:1520/IntegratorService/</summary>
        public static HttpListener Baslat(string prefix) => RestDinleyici.Baslat(prefix, Cevap);

        private static string Cevap(string yol, string govde)
        {
            var gelen = JArray.Parse(govde).Cast<JObject>().ToList();
            lock (Girisler) Girisler.AddRange(gelen);
            var ilk = gelen.FirstOrDefault();
            bool tamam = yol.EndsWith("/Connect") && ilk != null && !string.IsNullOrEmpty((string)ilk["UserName"]) && !string.IsNullOrEmpty((string)ilk["DatabaseName"]);
            return JsonConvert.SerializeObject(new
            {
                ModelType = (long?)ilk?["ModelType"] ?? 0,
                Status = tamam ? "OK" : "Unauthorized",
                StatusCode = tamam ? 200 : 401,
                Token = tamam ? ((string)ilk["DatabaseName"] + "-" + (string)ilk["UserName"] + "-" + gelen.Count) : "",
                code = tamam ? "200" : "401",
                description = gelen.Count + " bağlantı isteği",
                detail = tamam ? "Veritabanı " + (string)ilk["DatabaseName"] : "Kullanıcı veya veritabanı yok"
            });
        }
    }
}
