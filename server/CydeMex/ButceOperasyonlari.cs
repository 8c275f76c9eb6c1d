using System.Linq;
using ControllerLib.Base;
using EltevanSurrogateLibrary.Butce;

namespace CydeMex
{
    public partial class ButceOperasyonlari : BaseDbControllerWithUser
    {
        public ButceOperasyonlari(int user_id) : base(user_id)
        {
        }

        public GenelAyarlarSurrogate[] getGenelAyarlar()
        {
            return dpeSc.GENERAL_SETTINGS.Select(p => new GenelAyarlarSurrogate { ID = p.ID, CODE = p.CODE, VALUE_STR = p.VALUE_STR }).ToArray();
        }
    }
}
