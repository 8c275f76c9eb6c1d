using System;
using System.Linq;
using EltevanSurrogateLibrary.Genel;

namespace CydeMex
{
    // The calendar and main-group lists of the plan screens.
    public partial class GenelOperasyonlarN
    {
        /// <summary>
        /// The main groups of the products whose options belong to the season.
        /// </summary>
        public MAINGROUP_S[] getMaingroupListbySeason(long season)
        {
            long master = dpeSc.ENUM_MASTER.Where(z => z.CODE == "MAINGROUP").Select(z => z.ID).FirstOrDefault();
            long?[] groups = (from u in dpeSc.MATERIAL_PRODUCT
                              join o in dpeSc.MATERIAL_OPTION on u.OPTION_ID equals o.ID
                              where o.SEASON_ID == season
                              select u.MAINGROUP_ID).Distinct().ToArray();
            return dpeSc.ENUM_DETAIL.Where(p => p.MASTER_ID == master && groups.Contains(p.VALUE_ID))
                .Select(p => new MAINGROUP_S { ID = p.VALUE_ID ?? 0, NAME = p.VALUE_DISPLAY }).ToArray();
        }

        /// <summary>
        /// The calendar day of the date.
        /// </summary>
        public CALENDAR_S[] getCalendar(DateTime date)
        {
            return dpeSc.CALENDAR.Where(p => p.DATE == date.Date).Select(p => new CALENDAR_S { DATE = p.DATE, MONTH_NAME = p.MONTH_NAME }).ToArray();
        }

        /// <summary>
        /// The calendar id of a month (its first day), from the year and the month's name.
        /// </summary>
        public long getCid(string year, string month)
        {
            return dpeSc.CALENDAR.Where(p => p.DATE.Year.ToString() == year && p.MONTH_NAME == month).OrderBy(p => p.DATE).Select(p => p.ID).FirstOrDefault();
        }
    }
}
