/*
 * Exposes two permission lists, for menus and for companies, and each call authenticates through
 * Cagir and builds a YetkiOperasyonlari with the caller's USER.ID.
 */
using System.ServiceModel;
using CydeMex;
using EltevanSurrogateLibrary.Genel;

namespace Server.Servisler
{
    [ServiceContract]
    public interface IYetki
    {
        [OperationContract] RENVAREN_YTK_CROSS_MENU_S[] getYtkMenuList();
        [OperationContract] RENVAREN_YTK_CROSS_COMPANY_S[] getYtkCompanyList();
    }

    public class Yetki : ServisBase, IYetki
    {
        public RENVAREN_YTK_CROSS_MENU_S[] getYtkMenuList() => Cagir(u => new YetkiOperasyonlari(u).getYtkMenuList());
        public RENVAREN_YTK_CROSS_COMPANY_S[] getYtkCompanyList() => Cagir(u => new YetkiOperasyonlari(u).getYtkCompanyList());
    }
}
