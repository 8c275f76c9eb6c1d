using System.Linq;
using EltevanEntitiyLibrarySc;
using EltevanSurrogateLibrary.Genel;

namespace CydeMex
{
    public partial class GenelOperasyonlarN
    {
        public GenelOperasyonlarN(int user_id) : base(user_id)
        {
        }

        public USER getUser(string name)
        {
            return dpeSc.USER.Where(p => p.USER_NAME == name).FirstOrDefault();
        }

        public COMPANY_S[] getCompanyList()
        {
            return dpeSc.COMPANY.Select(p => new COMPANY_S { ID = p.ID, NAME = p.NAME, CODE = p.CODE }).ToArray();
        }

        public SEASON_S[] getSeasonList()
        {
            return dpeSc.SEASON.Select(p => new SEASON_S { ID = p.ID, CODE = p.CODE, STARTDATE = p.STARTDATE, ENDDATE = p.ENDDATE, H_PPW = p.H_PPW, SHELF_LIFE = p.SHELF_LIFE, SALES_MIN_RULE = p.SALES_MIN_RULE, VSP = p.VSP }).ToArray();
        }
    }
}
