/*
 * Reads, adds, changes and removes the monthly sending limits (SENDING_LIMIT_DETAIL rows) that
 * hang under a SENDING_LIMIT master, through the UOWSc repositories. getSendingLimit gathers these
 * rows over every master of a company and season and keeps one main group, and update_IniPlnQty
 * takes the MAX_QTY of the period-type-1 row as a month's cap. The write methods pass any failure
 * back to the WCF client as a FaultException carrying only the message.
 */
using System;
using System.Linq;
using System.ServiceModel;
using ControllerLib.Base;
using EltevanEntitiyLibrarySc;
using EltevanSurrogateLibrary.Dagitim;

namespace ElroNor
{
    public partial class DagitimOperasyonlariN : BaseDbControllerWithUser
    {
        /// <summary>
        /// The monthly limits (SENDING_LIMIT_DETAIL) under the limit masterId, with the master's
        /// company, season and period type and the month of each row's calendar day.
        /// </summary>
        public SENDING_LIMIT_S[] getSendingLimitDetail(long masterId)
        {
            // With no such master, the company, season and period type stay null on every returned
            // row.
            SENDING_LIMIT master = UOWSc.getRepository<SENDING_LIMIT>().SearchFor(m => m.ID == masterId).FirstOrDefault();
            long? companyId = master?.COMPANY_ID, seasonId = master?.SEASON_ID;
            // Looked up once, outside the per-row projection, because every detail row shares the
            // master's company and season.
            string company = dpeSc.COMPANY.Where(c => c.ID == companyId).Select(c => c.CODE).FirstOrDefault();
            string season = dpeSc.SEASON.Where(s => s.ID == seasonId).Select(s => s.CODE).FirstOrDefault();
            var maingroups = getEnumDetail("MAINGROUP");
            // ToArray loads the detail rows first, so the projection runs in memory and makes one
            // CALENDAR query per row.
            return UOWSc.getRepository<SENDING_LIMIT_DETAIL>().SearchFor(d => d.MASTER_ID == masterId).ToArray().Select(d =>
            {
                // A row whose calendar day is missing still comes back, with null month and year
                // names.
                CALENDAR cal = dpeSc.CALENDAR.FirstOrDefault(c => c.ID == d.CALENDAR_ID);
                return new SENDING_LIMIT_S
                {
                    ID = d.ID,
                    MASTER_ID = d.MASTER_ID,
                    COMPANY_ID = companyId,
                    COMPANY = company,
                    SEASON_ID = seasonId,
                    SEASON = season,
                    MAINGROUP_ID = d.MAINGROUP_ID,
                    MAINGROUP = maingroups.Where(m => m.VALUE_ID == d.MAINGROUP_ID).Select(m => m.VALUE_DISPLAY).FirstOrDefault(),
                    CALENDAR_ID = d.CALENDAR_ID,
                    MONTH_NAME = cal?.MONTH_NAME,
                    YEAR_NAME = cal?.YEAR?.ToString(),
                    PERIOD_TYPE = master?.PERIOD_TYPE,
                    MAX_QTY = d.MAX_QTY
                };
            }).ToArray();
        }

        public void insertSendingLimitDetail(SENDING_LIMIT_S item)
        {
            try
            {
                // Only these four fields are stored; the company, season and names on item are
                // ignored, since reads take them from the master.
                UOWSc.getRepository<SENDING_LIMIT_DETAIL>().Add(new SENDING_LIMIT_DETAIL
                {
                    MASTER_ID = item.MASTER_ID,
                    MAINGROUP_ID = item.MAINGROUP_ID,
                    CALENDAR_ID = item.CALENDAR_ID,
                    MAX_QTY = item.MAX_QTY
                });
                UOWSc.SaveChanges();
            }
            catch (Exception ex)
            {
                throw new FaultException(ex.Message);
            }
        }

        public void updateSendingLimitDetail(SENDING_LIMIT_S item)
        {
            try
            {
                // An unknown ID leaves d null, so the next line throws, and that reaches the
                // caller as a FaultException.
                SENDING_LIMIT_DETAIL d = UOWSc.getRepository<SENDING_LIMIT_DETAIL>().SearchFor(x => x.ID == item.ID).FirstOrDefault();
                d.MAINGROUP_ID = item.MAINGROUP_ID;
                d.CALENDAR_ID = item.CALENDAR_ID;
                d.MAX_QTY = item.MAX_QTY;
                UOWSc.SaveChanges();
            }
            catch (Exception ex)
            {
                throw new FaultException(ex.Message);
            }
        }

        public void deleteSendingLimitDetail(SENDING_LIMIT_S item)
        {
            try
            {
                var repo = UOWSc.getRepository<SENDING_LIMIT_DETAIL>();
                repo.Remove(repo.SearchFor(x => x.ID == item.ID).FirstOrDefault());
                UOWSc.SaveChanges();
            }
            catch (Exception ex)
            {
                throw new FaultException(ex.Message);
            }
        }
    }
}
