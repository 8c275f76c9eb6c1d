/*
 * Lists the menu and company rights of one user. Each method inner-joins a cross table to its
 * master table and keeps the rows whose KULLANICI_ID equals user_id, so a user with no rows gets
 * an empty array.
 */
using System.Linq;
using ControllerLib.Base;
using EltevanSurrogateLibrary.Genel;

namespace CydeMex
{
    /// <summary>
    /// The calling user's rights: the menus and the companies it may use.
    /// </summary>
    public class YetkiOperasyonlari : BaseDbControllerWithUser
    {
        public YetkiOperasyonlari(int user_id) : base(user_id)
        {
        }

        /// <summary>
        /// A right whose MENU_ID has no YTK_MENU row drops out of the join.
        /// </summary>
        public RENVAREN_YTK_CROSS_MENU_S[] getYtkMenuList()
        {
            return (from y in dpeSc.YTK_CROSS_MENU
                    join m in dpeSc.YTK_MENU on y.MENU_ID equals m.ID
                    where y.KULLANICI_ID == user_id
                    select new RENVAREN_YTK_CROSS_MENU_S { ID = y.ID, KULLANICI_ID = y.KULLANICI_ID, MENU_ID = m.ID, MENU_KODU = m.KODU, MENU_ADI = m.ADI }).ToArray();
        }

        /// <summary>
        /// A right whose COMPANY_ID has no COMPANY row drops out of the join.
        /// </summary>
        public RENVAREN_YTK_CROSS_COMPANY_S[] getYtkCompanyList()
        {
            return (from y in dpeSc.YTK_CROSS_COMPANY
                    join c in dpeSc.COMPANY on y.COMPANY_ID equals c.ID
                    where y.KULLANICI_ID == user_id
                    select new RENVAREN_YTK_CROSS_COMPANY_S { ID = y.ID, KULLANICI_ID = y.KULLANICI_ID, COMPANY_ID = c.ID, COMPANY_NAME = c.NAME }).ToArray();
        }
    }
}
