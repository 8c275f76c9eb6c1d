using System.Collections.Generic;
using System.Linq;
using ControllerLib.Base;
using EltevanEntitiyLibrarySc;

namespace RenleRel
{
    public class ScmSasController : BaseDbControllerWithUser
    {
        public ScmSasController(int user_id) : base(user_id)
        {
        }

        /// <summary>
        /// The options a supplier makes in a season.
        /// </summary>
        public List<MATERIAL_OPTION> getSupplierOptions(int seasonId, long supplierId)
        {
            return dpeSc.MATERIAL_OPTION.Where(p => p.SEASON_ID == seasonId && p.SUPPLIER_ID == supplierId).ToList();
        }
    }
}
