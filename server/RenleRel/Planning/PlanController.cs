/*
 * Serves paged, summed plan data through the dpeSc context it inherits from
 * BaseDbControllerWithUser, built for the given user id.
 */
using System.Collections.Generic;
using System.Linq;
using ControllerLib.Base;
using EltevanSurrogateLibrary.TedarikZinciri;

namespace RenleRel.Planning
{
    public class PlanController : BaseDbControllerWithUser
    {
        public PlanController(int user_id) : base(user_id)
        {
        }

        /// <summary>
        /// One page (pageNumber from 1) of a company's plan for a season, phase and version, summed per
        /// option, supplier and week.
        /// </summary>
        public List<PLN_PLAN_OPTIONGROUP_S> getOptionGroup(int pageNumber, int pageSize, int safhaId, long sezonId, int versionId, long companyid)
        {
            // Filters to the request, groups by option, supplier, year and week, sorts the groups,
            // then pages before projecting. With pageSize 50 and pageNumber 2, it skips 50 groups
            // and returns groups 51 to 100. Paging counts groups, not raw rows. VERSION_ID comes
            // from the parameter because every row already matches it.
            return dpeSc.PLN_PLAN.Where(p => p.SAFHA_ID == safhaId && p.SEZON_ID == sezonId && p.VERSION_ID == versionId && p.COMPANY_ID == companyid)
                .GroupBy(p => new { p.OPTION_ID, p.TEDARIKCI_ID, p.YEAR, p.WEEK })
                .OrderBy(g => g.Key.OPTION_ID).ThenBy(g => g.Key.YEAR).ThenBy(g => g.Key.WEEK)
                .Skip((pageNumber - 1) * pageSize).Take(pageSize)
                .Select(g => new PLN_PLAN_OPTIONGROUP_S
                {
                    OPTION_ID = g.Key.OPTION_ID,
                    TEDARIKCI_ID = g.Key.TEDARIKCI_ID,
                    VERSION_ID = versionId,
                    YEAR = g.Key.YEAR,
                    WEEK = g.Key.WEEK,
                    MIKTAR = g.Sum(p => p.MIKTAR)
                }).ToList();
        }
    }
}
