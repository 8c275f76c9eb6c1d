using System.Linq;
using System.ServiceModel;
using EltevanSurrogateLibrary.Genel;
using global::Server.Servisler;
using Xunit;

namespace Tests.Server
{
    /// <summary>
    /// Calls pass through the service layer with login checks, not straight to the controllers.
    /// </summary>
    public class SunucuTests : ServisTestDb
    {
        [Fact]
        public void SeededUserReachesTheController()
        {
            Sql("INSERT INTO STORE (ID, COMPANY_ID, CODE, NAME) VALUES (1, 1, 'S1', 'Store one')");
            // The seeded user's credentials get through to the controller.
            var stores = Call<IServiceGenel, RENVAREN_SUBE_S[]>("Genel", g => g.getStoreList());
            Assert.Equal("Store one", stores.Single().SUBE_ADI);
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            // The third argument is the password; a wrong one is refused with the fixed
            // HataliGiris message.
            var ex = Assert.ThrowsAny<FaultException>(() => Call<IServiceGenel, RENVAREN_SUBE_S[]>("Genel", g => g.getStoreList(), "wrong"));
            Assert.Equal(ServisBase.HataliGiris, ex.Message);
        }

        [Fact]
        public void ControllerFailureComesBackAsFault()
        {
            // Deleting unknown store 42 throws in the controller, and this arrives as a
            // FaultException with a message.
            var ex = Assert.ThrowsAny<FaultException>(() => Call<IServiceGenel, bool>("Genel", g => { g.deleteStore(new RENVAREN_SUBE_S { ID = 42 }); return true; }));
            Assert.False(string.IsNullOrEmpty(ex.Message));
        }

        [Fact]
        public void LoginOperationsReturnTheSeededRows()
        {
            Assert.Contains(Call<IYetki, RENVAREN_YTK_CROSS_MENU_S[]>("Yetki", y => y.getYtkMenuList()), m => m.MENU_KODU == "MAIN");
            Assert.Equal(1, Call<IYetki, RENVAREN_YTK_CROSS_COMPANY_S[]>("Yetki", y => y.getYtkCompanyList()).Single().COMPANY_ID);
            Assert.Contains(Call<IServiceButce, EltevanSurrogateLibrary.Butce.GenelAyarlarSurrogate[]>("Butce", b => b.getGenelAyarlar()), a => a.CODE == "PROJECT");
            // Reads the value seeded for the PROJECT setting.
            Assert.Equal("RENRIREX", Call<IServiceDagitim, EltevanEntitiyLibrarySc.GENERAL_SETTINGS>("Dagitim", d => d.getGeneralSettings("PROJECT")).VALUE_STR);
            Assert.Equal("ADMIN", Call<IServiceGenel, EltevanEntitiyLibrarySc.USER>("Genel", g => g.getUser("admin")).CODE);
        }
    }
}
