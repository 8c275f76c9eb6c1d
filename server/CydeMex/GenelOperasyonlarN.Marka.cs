using System.Linq;
using EltevanSurrogateLibrary.Genel;

namespace CydeMex
{
    public partial class GenelOperasyonlarN
    {
        /// <summary>
        /// The brands (the BRAND enum's values) in the shape of the company list, which they stand
        /// for where a project plans by brand.
        /// </summary>
        public COMPANY_S[] getBrandList()
        {
            return dpeSc.ENUM_DETAIL.Where(d => d.MASTER_ID == dpeSc.ENUM_MASTER.Where(m => m.CODE == "BRAND").Select(m => m.ID).FirstOrDefault())
                .Select(d => new COMPANY_S { ID = d.VALUE_ID ?? 0, NAME = d.VALUE_DISPLAY, CODE = d.CODE }).ToArray();
        }
    }
}
