using System.Linq;
using EltevanEntitiyLibrarySc;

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
    }
}
