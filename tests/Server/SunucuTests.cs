using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using EltevanEntityLibrary.ApiEntities;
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
        public void TransferOrderAnswerReachesTheCallerThroughTheContract()
        {
            Sql("INSERT INTO STORE (ID, COMPANY_ID, CODE, NAME, CLOSED, DEFAULT_WH_ID) VALUES (1, 1, 'S1', 'Bir', 0, 10), (2, 1, 'S2', 'İki', 0, 20)");
            Sql("INSERT INTO WAREHOUSE (ID, WH_LOCATION_ID, WERKS, LGORT, INFO1) VALUES (10, 100, '1000', '0001', '10'), (20, 200, '2000', '0001', '20')");
            Sql("INSERT INTO MATERIAL_PRODUCT (ID, CODE) VALUES (1, 'P1')");
            Func<int, EltevanSurrogateLibrary.Dagitim.DST_DETAIL_S> satir = qty => new EltevanSurrogateLibrary.Dagitim.DST_DETAIL_S { MASTER_ID = 1, PRODUCT_ID = 1, SOURCE_WH_ID = 10, TARGET_WH_ID = 20, SOURCE_STORE_CODE = "S1", TARGET_STORE_CODE = "S2", QTY = qty };
            var sap = SapTransferEmri.SapStandIn.Baslat(System.Configuration.ConfigurationManager.AppSettings["sapTransferEmri"]);
            OperationResult sonuc;
            try { sonuc = Call<IServiceDagitim, OperationResult>("Dagitim", d => d.TransferDetayKaydet(satir(3))); }
            finally { sap.Stop(); }
            var cevap = Assert.IsType<ElroNor.sapTransferEmri.ZVKRD_TRANSFER_EMRIResponse>(sonuc.ObjectResult);
            Assert.Equal(("TE-S1-S2-1", "1 kalem, 3 adet"), (cevap.EV_BELGE_NO, cevap.EV_MESAJ));

            // With SAP unreachable the line is saved and the result carries the failed call.
            var hata = Assert.Single(Call<IServiceDagitim, OperationResult>("Dagitim", d => d.TransferDetayKaydet(satir(4))).Errors);
            Assert.Equal(1, hata.Code);
            Assert.False(string.IsNullOrEmpty(hata.Message));
        }

        [Fact]
        public void LoginOperationsReturnTheSeededRows()
        {
            Assert.Contains(Call<IYetki, RENVAREN_YTK_CROSS_MENU_S[]>("Yetki", y => y.getYtkMenuList()), m => m.MENU_KODU == "MAIN");
            Assert.Equal(1, Call<IYetki, RENVAREN_YTK_CROSS_COMPANY_S[]>("Yetki", y => y.getYtkCompanyList()).Single().COMPANY_ID);
            Assert.Contains(Call<IServiceButce, EltevanSurrogateLibrary.Butce.GenelAyarlarSurrogate[]>("Butce", b => b.getGenelAyarlar()), a => a.CODE == "PROJECT");
            Assert.Equal("DEFAULT", Call<IServiceDagitim, EltevanEntitiyLibrarySc.GENERAL_SETTINGS>("Dagitim", d => d.getGeneralSettings("PROJECT")).VALUE_STR);
            Assert.Equal("ADMIN", Call<IServiceGenel, EltevanEntitiyLibrarySc.USER>("Genel", g => g.getUser("admin")).CODE);
        }
    }
}
