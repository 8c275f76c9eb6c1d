using System.Linq;
using EltevanSurrogateLibrary.Genel;

namespace CydeMex
{
    public partial class GenelOperasyonlarN
    {
        /// <summary>
        /// The main groups (the MAINGROUP enum): ID is the enum's VALUE_ID, NAME its display text.
        /// </summary>
        public MAINGROUP_S[] getMaingroupList()
        {
            long masterId = dpeSc.ENUM_MASTER.Where(m => m.CODE == "MAINGROUP").Select(m => m.ID).FirstOrDefault();
            return dpeSc.ENUM_DETAIL.Where(d => d.MASTER_ID == masterId)
                .Select(d => new MAINGROUP_S { ID = d.VALUE_ID ?? 0, NAME = d.VALUE_DISPLAY }).ToArray();
        }

        /// <summary>
        /// One calendar row a month, the month's first day, in date order.
        /// </summary>
        public CALENDAR_S[] getMonthYear()
        {
            return dpeSc.CALENDAR.ToArray().GroupBy(c => new { c.YEAR, c.MONTH }).Select(g => g.OrderBy(c => c.DATE).First())
                .OrderBy(c => c.DATE)
                .Select(c => new CALENDAR_S { ID = c.ID, DATE = c.DATE, MONTH = c.MONTH, MONTH_NAME = c.MONTH_NAME, YEAR = c.YEAR, MERCH_WEEK = c.MERCH_WEEK, MERCH_YEAR = c.MERCH_YEAR })
                .ToArray();
        }
    }
}
