using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using EltevanEntitiyLibrarySc;
using EltevanSurrogateLibrary.Dagitim;

namespace ElroNor
{
    // The initial distribution plan (FrmDagitimPlan) and the capacity plan imports (FrmKapasitePlan).
    public partial class DagitimOperasyonlariN
    {
        /// <summary>
        /// The initial plan rows of a company, season and main group, with the names and stock beside them.
        /// </summary>
        public INITIAL_DST_PLN_S[] getInitialDstPln(long season, long company, long mid)
        {
            return iniPlan(dpeSc.INITIAL_DST_PLN.Where(p => p.SEASON_ID == season && p.COMPANY_ID == company && p.MAINGROUP_ID == mid).ToArray());
        }

        /// <summary>
        /// The initial plan rows of the whole season and company (the product life list).
        /// </summary>
        public INITIAL_DST_PLN_S[] getProductLife(long season, long company)
        {
            return iniPlan(dpeSc.INITIAL_DST_PLN.Where(p => p.SEASON_ID == season && p.COMPANY_ID == company).ToArray());
        }

        private INITIAL_DST_PLN_S[] iniPlan(INITIAL_DST_PLN[] rows)
        {
            var mainGroups = getEnumDetail("MAINGROUP");
            var depolar = dpeSc.WAREHOUSE.Select(p => p.ID).ToArray();
            return (from p in rows
                    let stok = (from u in dpeSc.MATERIAL_PRODUCT
                                join i in dpe.INVENTORY on u.ID equals i.PRODUCT_ID
                                where u.OPTION_ID == p.MATERIAL_ENUM_VALUE_ID
                                select i).ToArray()
                    select new INITIAL_DST_PLN_S
                    {
                        ID = p.ID, CODE = p.CODE, NAME = p.NAME, COMPANY_ID = p.COMPANY_ID, SEASON_ID = p.SEASON_ID, MAINGROUP_ID = p.MAINGROUP_ID,
                        MATERIAL_ENUM_MASTER_ID = p.MATERIAL_ENUM_MASTER_ID, ACCOUNT_ENUM_MASTER_ID = p.ACCOUNT_ENUM_MASTER_ID,
                        MATERIAL_ENUM_VALUE_ID = p.MATERIAL_ENUM_VALUE_ID, ACCOUNT_ENUM_VALUE_ID = p.ACCOUNT_ENUM_VALUE_ID,
                        START_DATE = p.START_DATE, END_DATE = p.END_DATE,
                        MIN_QTY = p.MIN_QTY, MAX_QTY = p.MAX_QTY, ORDER_QTY = p.ORDER_QTY, INI_PLN_QTY = p.INI_PLN_QTY,
                        // Warehouse stock of the option in this season, its stock in stores, and warehouse stock of other seasons.
                        INV_QTY = (int)stok.Where(i => depolar.Contains(i.WH_ID) && i.SEASON_ID == p.SEASON_ID).Sum(i => i.INV ?? 0),
                        STR_QTY = (int)stok.Where(i => !depolar.Contains(i.WH_ID)).Sum(i => i.INV ?? 0),
                        NS_INV_QTY = (int)stok.Where(i => depolar.Contains(i.WH_ID) && i.SEASON_ID != p.SEASON_ID).Sum(i => i.INV ?? 0),
                        SEASON = dpeSc.SEASON.Where(s => s.ID == p.SEASON_ID).Select(s => s.CODE).FirstOrDefault(),
                        MONTH_NAME = dpeSc.CALENDAR.Where(c => c.DATE == p.START_DATE.Date).Select(c => c.MONTH_NAME).FirstOrDefault(),
                        MAINGROUP = mainGroups.Where(m => m.VALUE_ID == p.MAINGROUP_ID).Select(m => m.VALUE_DISPLAY).FirstOrDefault(),
                        OPTION_NAME = dpeSc.MATERIAL_OPTION.Where(o => o.ID == p.MATERIAL_ENUM_VALUE_ID).Select(o => o.CODE).FirstOrDefault(),
                        STORE_GROUP = dpeSc.ENUM_DETAIL.Where(e => e.MASTER_ID == p.ACCOUNT_ENUM_MASTER_ID && e.VALUE_ID == p.ACCOUNT_ENUM_VALUE_ID).Select(e => e.VALUE_DISPLAY).FirstOrDefault()
                    }).ToArray();
        }

        /// <summary>
        /// Writes the dates, limits and plan quantity of one plan row (found by ID).
        /// </summary>
        public void updateInitialDstPln(INITIAL_DST_PLN_S item)
        {
            INITIAL_DST_PLN line = dpeSc.INITIAL_DST_PLN.Where(p => p.ID == item.ID).FirstOrDefault();
            if (line == null)
                throw new FaultException(item.ID + " numaralı plan satırı bulunamadı.");
            line.START_DATE = item.START_DATE;
            line.END_DATE = item.END_DATE;
            line.MIN_QTY = item.MIN_QTY;
            line.MAX_QTY = item.MAX_QTY;
            line.ORDER_QTY = item.ORDER_QTY;
            line.INI_PLN_QTY = item.INI_PLN_QTY;
            dpeSc.SaveChanges();
        }

        /// <summary>
        /// Copies a first ship date to every store group of the option named opt.
        /// </summary>
        public void updateSevkTarih(DateTime sevk, string opt)
        {
            long[] options = dpeSc.MATERIAL_OPTION.Where(o => o.CODE == opt).Select(o => o.ID).ToArray();
            foreach (INITIAL_DST_PLN line in dpeSc.INITIAL_DST_PLN.Where(p => options.Contains(p.MATERIAL_ENUM_VALUE_ID)).ToArray())
                line.START_DATE = sevk;
            dpeSc.SaveChanges();
        }

        /// <summary>
        /// Plans the quantities of the period's month for a company, season and main group: each row
        /// ships what was ordered within its min and max, and when the month's sending limit (period
        /// type 1) is smaller than the total, every row is cut down in proportion.
        /// </summary>
        public void update_IniPlnQty(long company, long season, long mid, long cid)
        {
            CALENDAR period = dpeSc.CALENDAR.Where(c => c.ID == cid).FirstOrDefault();
            if (period == null)
                return;
            int limit = getSendingLimit(company, season, mid).Where(p => p.CALENDAR_ID == cid && p.PERIOD_TYPE == 1).Select(p => p.MAX_QTY ?? 0).FirstOrDefault();
            INITIAL_DST_PLN[] lines = dpeSc.INITIAL_DST_PLN.Where(p => p.COMPANY_ID == company && p.SEASON_ID == season && p.MAINGROUP_ID == mid &&
                p.START_DATE.Year == period.DATE.Year && p.START_DATE.Month == period.DATE.Month).ToArray();
            foreach (INITIAL_DST_PLN line in lines)
                line.INI_PLN_QTY = Math.Max(line.MIN_QTY, Math.Min(line.MAX_QTY, line.ORDER_QTY));
            long total = lines.Sum(p => (long)p.INI_PLN_QTY);
            if (limit > 0 && total > limit)
                foreach (INITIAL_DST_PLN line in lines)
                    line.INI_PLN_QTY = (int)(line.INI_PLN_QTY * (long)limit / total);
            dpeSc.SaveChanges();
        }

        /// <summary>
        /// The sending limits of a company, season and main group, a row a calendar period.
        /// </summary>
        public SENDING_LIMIT_S[] getSendingLimit(long company, long season, long mid)
        {
            return UOWSc.getRepository<SENDING_LIMIT>().SearchFor(m => m.COMPANY_ID == company && m.SEASON_ID == season).ToArray()
                .SelectMany(m => getSendingLimitDetail(m.ID)).Where(d => d.MAINGROUP_ID == mid).ToArray();
        }

        /// <summary>
        /// Reads the product life sheet (the layout of its export: season, month, group, option, store
        /// group, first ship date, season end, min, max, order, three stock columns, plan quantity) into
        /// the plan of the user's company: a row updates the plan row of its option and store group, or
        /// adds one. Returns a message for each row that could not be read; those rows are not written.
        /// </summary>
        public List<string> importProductLife(object[][] xldata, long userId)
        {
            List<string> msg = new List<string>();
            object[,] xls = To2DArray(xldata);
            long company = dpeSc.USER.Where(u => u.ID == userId).Select(u => u.COMPANY_ID).FirstOrDefault() ?? 0;
            ENUM_DETAIL[] mainGroups = getEnumDetail("MAINGROUP");
            long storeGroupMaster = dpeSc.ENUM_MASTER.Where(z => z.CODE == "STOREGROUP").Select(z => z.ID).FirstOrDefault();
            long optionMaster = dpeSc.ENUM_MASTER.Where(z => z.CODE == "OPTION").Select(z => z.ID).FirstOrDefault();
            for (int i = 1; i < xls.GetLength(0); i++)
            {
                try
                {
                    string[] hucre = Enumerable.Range(0, 5).Select(k => Convert.ToString(xls[i, k])).ToArray();
                    // A date cell comes as an OLE date, or as the export's text (Turkish, else this machine's format).
                    Func<int, DateTime> tarih = k => xls[i, k] is double d ? DateTime.FromOADate(d)
                        : DateTime.TryParse(Convert.ToString(xls[i, k]), CultureInfo.GetCultureInfo("tr-TR"), DateTimeStyles.None, out DateTime t) ? t : Convert.ToDateTime(xls[i, k]);
                    SEASON season = dpeSc.SEASON.Where(s => s.CODE == hucre[0]).FirstOrDefault();
                    ENUM_DETAIL mg = mainGroups.Where(m => m.VALUE_DISPLAY == hucre[2]).FirstOrDefault();
                    MATERIAL_OPTION option = dpeSc.MATERIAL_OPTION.Where(o => o.CODE == hucre[3]).FirstOrDefault();
                    ENUM_DETAIL storeGroup = dpeSc.ENUM_DETAIL.Where(e => e.MASTER_ID == storeGroupMaster && e.VALUE_DISPLAY == hucre[4]).FirstOrDefault();
                    if (season == null || mg == null || option == null || storeGroup == null)
                    {
                        msg.Add(i + ". satırda hata! " + (season == null ? "SEZON" : mg == null ? "GRUP" : option == null ? "OPTION" : "MAĞAZA") + " kayıtlı değil.");
                        continue;
                    }
                    INITIAL_DST_PLN line = dpeSc.INITIAL_DST_PLN.Where(p => p.COMPANY_ID == company && p.SEASON_ID == season.ID &&
                        p.MATERIAL_ENUM_VALUE_ID == option.ID && p.ACCOUNT_ENUM_VALUE_ID == storeGroup.VALUE_ID).FirstOrDefault();
                    INITIAL_DST_PLN row = new INITIAL_DST_PLN { COMPANY_ID = company, SEASON_ID = season.ID, MATERIAL_ENUM_MASTER_ID = optionMaster, MATERIAL_ENUM_VALUE_ID = option.ID,
                        ACCOUNT_ENUM_MASTER_ID = storeGroupMaster, ACCOUNT_ENUM_VALUE_ID = storeGroup.VALUE_ID ?? 0, CODE = option.CODE, NAME = storeGroup.VALUE_DISPLAY,
                        MAINGROUP_ID = mg.VALUE_ID ?? 0, START_DATE = tarih(5), END_DATE = tarih(6), MIN_QTY = Convert.ToInt32(xls[i, 7]),
                        MAX_QTY = Convert.ToInt32(xls[i, 8]), ORDER_QTY = Convert.ToInt32(xls[i, 9]), INI_PLN_QTY = Convert.ToInt32(xls[i, 13]) };
                    if (line == null)
                        dpeSc.INITIAL_DST_PLN.Add(row);
                    else
                    {
                        line.MAINGROUP_ID = row.MAINGROUP_ID; line.START_DATE = row.START_DATE; line.END_DATE = row.END_DATE;
                        line.MIN_QTY = row.MIN_QTY; line.MAX_QTY = row.MAX_QTY; line.ORDER_QTY = row.ORDER_QTY; line.INI_PLN_QTY = row.INI_PLN_QTY;
                    }
                }
                catch (Exception ex)
                {
                    msg.Add(i + ". satırda hata! " + ex.Message);
                }
            }
            dpeSc.SaveChanges();
            return msg;
        }

        /// <summary>
        /// Imports a store capacity plan by upper group: brand, upper group, gender, year, week,
        /// store code, SKU and quantity a row, written as the store's lines (company 1, brand as the
        /// third attribute, as getInitialStoreCpcPlan reads them).
        /// </summary>
        public List<string> importStoreCpcPlan(object[][] xldata)
        {
            return cpcPlanAktar(xldata, new[] { 0, 1, 2, -1, 3, 4, 5, 6, 7 });
        }

        /// <summary>
        /// Imports the capacity plan by group, in the layout of its export (brand, upper group, gender,
        /// group, year, month, week, store, store code, SKU, quantity), as getInitialCpcPlan reads it:
        /// the brand as the company and the main group as the third attribute.
        /// </summary>
        public List<string> importGrStoreCpcPlan(object[][] xldata)
        {
            return cpcPlanAktar(xldata, new[] { 0, 1, 2, 3, 4, 6, 8, 9, 10 });
        }

        // kolon: the columns of brand, upper group, gender, group (-1: none), year, week, store code,
        // SKU and quantity. Nothing is written unless every row is valid.
        private List<string> cpcPlanAktar(object[][] xldata, int[] kolon)
        {
            List<string> msg = new List<string>();
            object[,] xls = To2DArray(xldata);
            ENUM_DETAIL[][] enums = new[] { getEnumDetail("BRAND"), getEnumDetail("PRODUCTTYPE"), getEnumDetail("GENDER"), getEnumDetail("MAINGROUP") };
            STORE[] stores = dpeSc.STORE.ToArray();
            List<STORE_CPC_PLAN_S> lines = new List<STORE_CPC_PLAN_S>();
            for (int i = 1; i < xls.GetLength(0); i++)
            {
                long?[] ids = new long?[4];
                for (int k = 0; k < 4; k++)
                {
                    if (kolon[k] < 0) continue;
                    ids[k] = enums[k].Where(x => x.CODE == Convert.ToString(xls[i, kolon[k]])).Select(x => x.VALUE_ID).FirstOrDefault();
                    if (ids[k] == null) msg.Add(i + ". satırda hata! " + xls[0, kolon[k]] + " kayıtlı değil. (" + xls[i, kolon[k]] + ")");
                }
                STORE store = stores.Where(s => s.CODE == Convert.ToString(xls[i, kolon[6]])).FirstOrDefault();
                if (store == null) msg.Add(i + ". satırda hata! " + xls[0, kolon[6]] + " kayıtlı değil. (" + xls[i, kolon[6]] + ")");
                try
                {
                    lines.Add(new STORE_CPC_PLAN_S
                    {
                        COMPANY_ID = kolon[3] < 0 ? 1 : ids[0], STORE_ID = store?.ID,
                        MATERIAL_ATTRIBUTE1_ID = ids[1], MATERIAL_ATTRIBUTE2_ID = ids[2], MATERIAL_ATTRIBUTE3_ID = kolon[3] < 0 ? ids[0] : ids[3],
                        MERCH_YEAR = Convert.ToInt32(xls[i, kolon[4]]), MERCH_WEEK = Convert.ToInt32(xls[i, kolon[5]]),
                        SKU_QTY = Convert.ToInt32(xls[i, kolon[7]]), QTY = Convert.ToInt32(xls[i, kolon[8]])
                    });
                }
                catch (Exception ex)
                {
                    msg.Add(i + ". satırda hata! " + ex.Message);
                }
            }
            if (msg.Count == 0)
            {
                foreach (STORE_CPC_PLAN_S line in lines)
                    updateStoreCpcPlan(line);
                msg.Add("İçe aktarım başarılı.");
            }
            return msg;
        }

        /// <summary>
        /// Builds a store's upper-group capacity plan from its group lines: the SKU and quantity of the
        /// groups of each brand, upper group, gender and week are summed into the store's line.
        /// </summary>
        public void StoreCpcGroup(long stid)
        {
            long?[] brands = getEnumDetail("BRAND").Select(x => x.VALUE_ID).ToArray();
            long?[] mainGroups = getEnumDetail("MAINGROUP").Select(x => x.VALUE_ID).ToArray();
            var sums = dpeSc.STORE_CPC_PLAN.Where(p => p.STORE_ID == stid && brands.Contains(p.COMPANY_ID) && mainGroups.Contains(p.MATERIAL_ATTRIBUTE3_ID))
                .GroupBy(p => new { p.COMPANY_ID, p.MATERIAL_ATTRIBUTE1_ID, p.MATERIAL_ATTRIBUTE2_ID, p.MERCH_YEAR, p.MERCH_WEEK }).ToArray();
            foreach (var g in sums)
                updateStoreCpcPlan(new STORE_CPC_PLAN_S
                {
                    COMPANY_ID = 1, STORE_ID = stid, MATERIAL_ATTRIBUTE1_ID = g.Key.MATERIAL_ATTRIBUTE1_ID, MATERIAL_ATTRIBUTE2_ID = g.Key.MATERIAL_ATTRIBUTE2_ID,
                    MATERIAL_ATTRIBUTE3_ID = g.Key.COMPANY_ID, MERCH_YEAR = g.Key.MERCH_YEAR, MERCH_WEEK = g.Key.MERCH_WEEK,
                    SKU_QTY = g.Sum(p => p.SKU_QTY ?? 0), QTY = g.Sum(p => p.QTY ?? 0)
                });
        }
    }
}
