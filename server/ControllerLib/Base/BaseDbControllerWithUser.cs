using System.Linq;

namespace ControllerLib.Base
{
    /// <summary>
    /// A controller working for one user: user_id is the caller, company_id that user's company (0 when none).
    /// </summary>
    public abstract class BaseDbControllerWithUser : BaseDbController
    {
        protected int user_id;
        protected int company_id;

        public BaseDbControllerWithUser(int user_id)
        {
            this.user_id = user_id;
            company_id = (int)(dpeSc.USER.Where(u => u.ID == user_id).Select(u => u.COMPANY_ID).FirstOrDefault() ?? 0);
        }
    }
}
