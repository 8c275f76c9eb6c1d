using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using EltevanSurrogateLibrary.Genel;
using global::Server.Servisler;
using Xunit;

namespace Tests.Server
{
    public class SunucuTests : TestDb, IDisposable
    {
        private readonly int port;
        private readonly List<ServiceHost> hosts;

        public SunucuTests()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            hosts = OnOwnThread(() => Sunucu.Baslat("127.0.0.1", port));
        }

        public void Dispose() => OnOwnThread(() => { hosts.ForEach(h => h.Close()); return 0; });

        private T Call<C, T>(string servis, Func<C, T> islem, string sifre = "admin") => OnOwnThread(() => CallOnThisThread(servis, islem, sifre));

        private T CallOnThisThread<C, T>(string servis, Func<C, T> islem, string sifre)
        {
            var channel = new ChannelFactory<C>(Sunucu.Baglanti(), new EndpointAddress($"http://127.0.0.1:{port}/{servis}")).CreateChannel();
            using (new OperationContextScope((IContextChannel)channel))
            {
                var istek = new HttpRequestMessageProperty();
                istek.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("admin:" + sifre));
                OperationContext.Current.OutgoingMessageProperties[HttpRequestMessageProperty.Name] = istek;
                return islem(channel);
            }
        }

        [Fact]
        public void SeededUserReachesTheController()
        {
            Sql("INSERT INTO STORE (ID, COMPANY_ID, CODE, NAME) VALUES (1, 1, 'S1', 'Store one')");
            var stores = Call<IServiceGenel, RENVAREN_SUBE_S[]>("Genel", g => g.getStoreList());
            Assert.Equal("Store one", stores.Single().SUBE_ADI);
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            var ex = Assert.ThrowsAny<FaultException>(() => Call<IServiceGenel, RENVAREN_SUBE_S[]>("Genel", g => g.getStoreList(), "wrong"));
            Assert.Equal(ServisBase.HataliGiris, ex.Message);
        }

        [Fact]
        public void ControllerFailureComesBackAsFault()
        {
            var ex = Assert.ThrowsAny<FaultException>(() => Call<IServiceGenel, bool>("Genel", g => { g.deleteStore(new RENVAREN_SUBE_S { ID = 42 }); return true; }));
            Assert.False(string.IsNullOrEmpty(ex.Message));
        }

        [Fact]
        public void LoginOperationsReturnTheSeededRows()
        {
            Assert.Contains(Call<IYetki, RENVAREN_YTK_CROSS_MENU_S[]>("Yetki", y => y.getYtkMenuList()), m => m.MENU_KODU == "MAIN");
            Assert.Equal(1, Call<IYetki, RENVAREN_YTK_CROSS_COMPANY_S[]>("Yetki", y => y.getYtkCompanyList()).Single().COMPANY_ID);
            Assert.Contains(Call<IServiceButce, EltevanSurrogateLibrary.Butce.GenelAyarlarSurrogate[]>("Butce", b => b.getGenelAyarlar()), a => a.CODE == "PROJECT");
            Assert.Equal("RENRIREX", Call<IServiceDagitim, EltevanEntitiyLibrarySc.GENERAL_SETTINGS>("Dagitim", d => d.getGeneralSettings("PROJECT")).VALUE_STR);
            Assert.Equal("ADMIN", Call<IServiceGenel, EltevanEntitiyLibrarySc.USER>("Genel", g => g.getUser("admin")).CODE);
        }
    }
}
