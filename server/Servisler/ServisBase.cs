using System;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using EltevanEntitiyLibrarySc;

namespace Server.Servisler
{
    /// <summary>
    /// Base of the services. Each call carries the user's name and password in an HTTP Basic
    /// Authorization header; they are checked against the USER table, and the controller runs
    /// for that user. A failure reaches the client as a FaultException with its message.
    /// </summary>
    public abstract class ServisBase
    {
        public const string HataliGiris = "Kullanıcı Adı veya Şifre Hatalı";

        private static int KullaniciId()
        {
            var istek = OperationContext.Current.IncomingMessageProperties.TryGetValue(HttpRequestMessageProperty.Name, out object p) ? (HttpRequestMessageProperty)p : null;
            string baslik = istek?.Headers[HttpRequestHeader.Authorization];
            if (baslik == null || !baslik.StartsWith("Basic "))
                throw new FaultException(HataliGiris);
            string[] adSifre = Encoding.UTF8.GetString(Convert.FromBase64String(baslik.Substring(6))).Split(new[] { ':' }, 2);
            string ad = adSifre[0], sifre = adSifre.Length > 1 ? adSifre[1] : "";
            using (var db = new DataPortEntitiesSc())
            {
                USER user = db.USER.Where(u => u.USER_NAME == ad && u.PASS == sifre).FirstOrDefault();
                if (user == null)
                    throw new FaultException(HataliGiris);
                return (int)user.ID;
            }
        }

        protected static T Cagir<T>(Func<int, T> islem)
        {
            int user_id = KullaniciId();
            try
            {
                return islem(user_id);
            }
            catch (FaultException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new FaultException(ex.Message);
            }
        }

        protected static void Cagir(Action<int> islem) => Cagir(u => { islem(u); return true; });
    }
}
