using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using global::Server.Servisler;
using Xunit;
using ZalveRel.Moduller.Giris;

namespace Tests.Client
{
    /// <summary>
    /// Starts the services at the address the client's settings name (tests/App.config), so that
    /// Kullanici.Baglan finds its server unchanged and does not ask for a restart.
    /// </summary>
    public abstract class ClientTestBase : TestDb, IDisposable
    {
        protected readonly string adres = Kullanici.Instance.getSetting("host");
        protected List<ServiceHost> hosts;

        protected ClientTestBase()
        {
            var uri = new Uri("http://" + adres);
            hosts = OnOwnThread(() => Sunucu.Baslat(uri.Host, uri.Port));
        }

        protected bool Baglan(string sifre) => OnOwnThread(() => Kullanici.Instance.Baglan("admin", sifre, adres, 1));

        public void Dispose() => OnOwnThread(() => { hosts.ForEach(h => h.Close()); return 0; });
    }

    public class KullaniciTests : ClientTestBase
    {
        [Fact]
        public void LoginLoadsTheUsersRightsAndFailsOtherwise()
        {
            Assert.True(Baglan("admin"));
            Assert.Contains(Kullanici.Instance.menuYetkiler, m => m.MENU_KODU == "MAIN");
            Assert.Equal(1, Kullanici.Instance.companyYetkiler.Single().COMPANY_ID);
            Assert.Equal("ADMIN", Kullanici.Instance.kodu);
            Assert.Equal("RENRIREX", Kullanici.Instance.project);
            Assert.Equal(1, Kullanici.Instance.KullaniciID);

            Assert.False(Baglan("wrong"));

            OnOwnThread(() => { hosts.ForEach(h => h.Close()); return 0; });
            hosts.Clear();
            Assert.False(Baglan("admin"));
        }

        // The older login asks the server too: the first user gets in, a wrong password does not.
        [Fact]
        public void OldLoginAsksTheServer()
        {
            Assert.True(OnOwnThread(() => Kullanici.Instance.baglaneski("admin", "admin", adres)));
            Assert.Throws<FaultException>(() => OnOwnThread(() => Kullanici.Instance.baglaneski("admin", "wrong", adres)));
        }
    }
}
