using System.Linq;
using ControllerLib.Base;
using EltevanEntitiyLibrarySc;

namespace ElroNor
{
    public partial class DagitimOperasyonlariN : BaseDbControllerWithUser
    {
        public DagitimOperasyonlariN(int user_id) : base(user_id)
        {
        }

        public GENERAL_SETTINGS getGeneralSettings(string code)
        {
            return dpeSc.GENERAL_SETTINGS.Where(p => p.CODE == code).FirstOrDefault();
        }
    }
}
