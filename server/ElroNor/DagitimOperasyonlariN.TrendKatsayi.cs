/*
 * Maintains the sales trend factors, held per company, main group and CALENDAR day. Listing and
 * editing go through the UOW repository, while the lookups of companies, main groups and days read
 * dpeSc. importSalesFactor converts the sheet with To2DArray and validates every row. It then
 * writes only an error-free sheet, updating or adding factors and saving once.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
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
        /// The sales trend factors: one factor per company, main group and calendar day.
        /// </summary>
        public SALES_FACTOR_S[] getSalesFactor()
        {
            // Companies and main groups are loaded once, and each factor's names are found in
            // memory.
            var companies = dpeSc.COMPANY.ToArray();
            var maingroups = getEnumDetail("MAINGROUP");
            // STORETYPE_ID is passed through as stored; neither updateSalesFactor nor
            // importSalesFactor sets it.
            return UOW.getRepository<SALES_FACTOR>().getAll().ToArray().Select(f => new SALES_FACTOR_S
            {
                ID = f.ID,
                COMPANY_ID = f.COMPANY_ID,
                COMPANY = companies.Where(c => c.ID == f.COMPANY_ID).Select(c => c.CODE).FirstOrDefault(),
                MAINGROUP_ID = f.MAINGROUP_ID,
                MAINGROUP = maingroups.Where(m => m.VALUE_ID == f.MAINGROUP_ID).Select(m => m.VALUE_DISPLAY).FirstOrDefault(),
                CALENDAR_ID = f.CALENDAR_ID,
                FACTOR = f.FACTOR,
                STORETYPE_ID = f.STORETYPE_ID
            }).ToArray();
        }

        /// <summary>
        /// Overwrites the company, main group, day and factor of the factor whose ID is item.ID. A
        /// missing ID makes f null, and the resulting error reaches the client as a FaultException
        /// with its message.
        /// </summary>
        public void updateSalesFactor(SALES_FACTOR_S item)
        {
            try
            {
                SALES_FACTOR f = UOW.getRepository<SALES_FACTOR>().SearchFor(x => x.ID == item.ID).FirstOrDefault();
                f.COMPANY_ID = item.COMPANY_ID;
                f.MAINGROUP_ID = item.MAINGROUP_ID;
                f.CALENDAR_ID = item.CALENDAR_ID;
                f.FACTOR = item.FACTOR;
                UOW.SaveChanges();
            }
            catch (Exception ex)
            {
                throw new FaultException(ex.Message);
            }
        }

        /// <summary>
        /// Imports factors from a sheet with a header row and the columns company code, main group
        /// code, date (a calendar day) and factor. Every row is checked first; only a sheet without
        /// errors is written, an existing company/main group/day getting the new factor. On any
        /// exception the list holds just its text.
        /// </summary>
        public List<string> importSalesFactor(object[][] xldata)
        {
            List<string> result = new List<string>();
            object[,] xls = To2DArray<object>(xldata);
            try
            {
                var companies = dpeSc.COMPANY.ToArray();
                var maingroups = getEnumDetail("MAINGROUP");
                var days = dpeSc.CALENDAR.ToArray();
                List<SALES_FACTOR> newData = new List<SALES_FACTOR>();
                // Starts at 1 to skip the header row; messages report this grid index.
                for (int i = 1; i < xls.GetLength(0); i++)
                {
                    int hataSayisi = result.Count;
                    // Codes must match exactly, since the cell text is compared without trimming
                    // or case folding.
                    COMPANY company = companies.FirstOrDefault(c => c.CODE == Convert.ToString(xls[i, 0]));
                    // The main group is matched by its CODE but stored by its VALUE_ID.
                    ENUM_DETAIL maingroup = maingroups.FirstOrDefault(m => m.CODE == Convert.ToString(xls[i, 1]));
                    DateTime date;
                    CALENDAR day = null;
                    // A numeric cell is read as an OLE Automation date serial, and other cells are
                    // parsed as date text. Either way only the date part is compared with the
                    // calendar days.
                    if (xls[i, 2] is double)
                        day = days.FirstOrDefault(c => c.DATE.Date == DateTime.FromOADate((double)xls[i, 2]).Date);
                    else if (DateTime.TryParse(Convert.ToString(xls[i, 2]), out date))
                        day = days.FirstOrDefault(c => c.DATE.Date == date.Date);
                    decimal factor;
                    if (company == null) result.Add(i + ". satırda hata! " + xls[0, 0] + " kayıtlı değil. (" + xls[i, 0] + ")");
                    if (maingroup == null) result.Add(i + ". satırda hata! " + xls[0, 1] + " kayıtlı değil. (" + xls[i, 1] + ")");
                    if (day == null) result.Add(i + ". satırda hata! " + xls[0, 2] + " kayıtlı değil. (" + xls[i, 2] + ")");
                    // Parsed with the invariant culture and NumberStyles.Float, so "1.25" and
                    // "1e-1" are accepted. "1,25" is rejected, because thousands separators are
                    // not allowed.
                    if (!decimal.TryParse(Convert.ToString(xls[i, 3], CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out factor))
                        result.Add(i + ". satırda hata! " + xls[0, 3] + " sayı değil. (" + xls[i, 3] + ")");
                    // The factor is added only when this row raised no error, so company,
                    // maingroup and day are known to be non-null here.
                    if (result.Count == hataSayisi)
                        newData.Add(new SALES_FACTOR { COMPANY_ID = company.ID, MAINGROUP_ID = maingroup.VALUE_ID, CALENDAR_ID = day.ID, FACTOR = factor });
                }

                // Any error in any row leaves the stored factors unchanged.
                if (result.Count == 0)
                {
                    result.Add("İçe aktarım başarılı.");
                    var repo = UOW.getRepository<SALES_FACTOR>();
                    foreach (SALES_FACTOR d in newData)
                    {
                        // An existing company/main group/day factor is updated in place; new rows
                        // are added without a STORETYPE_ID.
                        SALES_FACTOR old = repo.SearchFor(x => x.COMPANY_ID == d.COMPANY_ID && x.MAINGROUP_ID == d.MAINGROUP_ID && x.CALENDAR_ID == d.CALENDAR_ID).FirstOrDefault();
                        if (old == null)
                            repo.Add(d);
                        else
                            old.FACTOR = d.FACTOR;
                    }
                    UOW.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                // Clearing the list drops the success message added before SaveChanges, so a
                // failed save reports only the exception.
                Console.WriteLine(ex);
                result.Clear();
                result.Add(ex.ToString());
            }
            return result;
        }
    }
}
