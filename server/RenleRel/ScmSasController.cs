using System.Collections.Generic;
using System.Linq;
using ControllerLib.Base;
using EltevanEntitiyLibrarySc;
using EltevanSurrogateLibrary.Material;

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

        /// <summary>
        /// The colours, with their names.
        /// </summary>
        public MATERIAL_COLOR_S[] getRenkList()
        {
            return dpeSc.MATERIAL_COLOR.Select(p => new MATERIAL_COLOR_S { ID = p.ID, CODE = p.CODE, ADI = p.NAME }).ToArray();
        }

        public MATERIAL_SIZE[] getSizeList()
        {
            return dpeSc.MATERIAL_SIZE.ToArray();
        }
    }
}
