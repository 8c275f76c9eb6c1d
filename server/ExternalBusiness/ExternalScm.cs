/*
 * Serves supply-chain data to an external supplier user, scoping most queries and delegated
 * controller calls to the inherited supplierId, company_id and user_id fields. Some methods query
 * the dpeSc context or its stored procedures directly and reshape the rows. Others build
 * ScmSasController, ConsumptionController or PlanController with the same user_id, then pass the
 * supplier in or filter their results by it afterwards. Calendar rows keyed by merch week and year
 * translate between dates and week numbers, both for single lookups and for shifting plan weeks by
 * a per-supplier buffer.
 */
using EltevanEntitiyLibrarySc;
using EltevanSurrogateLibrary.Genel;
using EltevanSurrogateLibrary.TedarikZinciri;
using RenleRel;
using RenleRel.Planning;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ExternalBusiness
{
    public class ExternalScm : BaseExternalController
    {
        public ExternalScm(int user_id) : base(user_id)
        {
        }
        public SUPPLIER getSupplierIdExternal()
        {
            return dpeSc.SUPPLIER.Where(x => x.ID == supplierId).FirstOrDefault();
        }
        public SAFHAPOSITION_S[] getSafhaPositionsExternal(long SEZON_ID, long SAFHA_ID, string OPTION_NAME)
        {
            // The procedure receives season and supplier converted to int, so values beyond Int32
            // range throw OverflowException. The SAFHA_ID filter against SourcePhaseId runs in
            // memory after all rows are returned.
            var data = dpeSc.RENVAREN_GET_MOVEMENT_POS(Convert.ToInt32(SEZON_ID), Convert.ToInt32(supplierId), OPTION_NAME).ToList();
            data = data.Where(p => p.SourcePhaseId == SAFHA_ID).ToList();
            // Each row triggers two more lookups, one for the product and one for the sales
            // channel. Null nullable ids become 0. PoType "FIRST" maps to 1 and any other value,
            // including null, maps to 2. A null PoDate throws when read.
            return data.Select(p => new SAFHAPOSITION_S()
            {
                CLC_PRODUCT = dpeSc.MATERIAL_PRODUCT.Where(x => x.ID == p.Product_Id).FirstOrDefault(),
                PRODUCT_ID = p.Product_Id.GetValueOrDefault(),
                QUANTITY = Convert.ToDouble(p.RemainQuantity),
                SALESCHANNEL_ID = p.SalesChannelId.GetValueOrDefault(),
                SALESCHANNEL = dpeSc.SALES_CHANNEL.Where(pp => pp.ID == p.SalesChannelId).FirstOrDefault(),
                SEASON_ID = SEZON_ID,
                SOURCE_DETAIL_ID = Convert.ToInt64(p.PoDetailId),
                SOURCE_SAFHA_ID = Convert.ToInt64(p.SourcePhaseId),
                TARGET_SAFHA_ID = Convert.ToInt64(p.TargetPhaseId),
                TEDARIKCI_ID = supplierId,
                TEDARIK_KANAL_ID = p.SupplierChannelId.GetValueOrDefault(),
                ORDER_TOTAL = p.PoQuantity.GetValueOrDefault(),
                SASDETAILID = p.SasDetailId,
                PO_TYPE = (p.PoType == "FIRST" ? 1 : 2),
                CreateDate = p.PoDate.Value,
                UpdateDate = DateTime.Today
            }).ToArray();
        }
        public List<MATERIAL_OPTION> getSupplierOptions(int seasonId)
        {
            ScmSasController scmSasController = new ScmSasController(this.user_id);
            return scmSasController.getSupplierOptions(seasonId, this.supplierId);
        }
        /// <summary>
        /// Returns the DATE of the first calendar row the query yields for that merch week and
        /// year, with no ordering applied. When no row exists it returns DateTime.MinValue, so
        /// callers must test for MinValue rather than null.
        /// </summary>
        public DateTime getCalendarMondayInWeek(int week, int year)
        {
            var ld = dpeSc.CALENDAR.Where(p => p.MERCH_WEEK == week && p.MERCH_YEAR == year)
                .Select(p => new CALENDAR_S { DATE = p.DATE }).FirstOrDefault();
            if (ld != null) return ld.DATE;
            return DateTime.MinValue;
        }
        public IEnumerable<CONSUMPTION_DETAIL_S> fill(long SEASON_ID)
        {
            ConsumptionController controller = new ConsumptionController(this.user_id);
            return controller.fill(SEASON_ID, this.supplierId);
        }
        public long insertConsumptionExt(CONSUMPTION_S record)
        {
            // The caller's SUPPLIER_ID is overwritten with the current supplier first, so both the
            // existence check and the saved record use that value.
            record.MASTER.SUPPLIER_ID = supplierId;
            var checkMaster = dpeSc.CONSUMPTION_MASTER.Where(sub => sub.SUPPLIER_ID == record.MASTER.SUPPLIER_ID &&
            sub.SEASON_ID == record.MASTER.SEASON_ID)
                             .FirstOrDefault();
            // Whether a master already exists for this supplier and season decides the path. If
            // none exists, the record is inserted. If one exists, the whole record goes to
            // updateBatch. Both paths return the controller's long result.
            if (checkMaster == null)
            {
                ConsumptionController controller = new ConsumptionController(this.user_id);
                return controller.insert(record);
            }
            else
            {
                ConsumptionController controller = new ConsumptionController(this.user_id);
                return controller.updateBatch(record);
            }
        }
        public List<PLN_PLAN_OPTIONGROUP_S> getOptionGroup(int pageNumber, int pageSize, int safhaId, long sezonId, int versionId, long companyid)
        {
            var plans = new PlanController(user_id).getOptionGroup(pageNumber, pageSize, safhaId, sezonId, versionId, companyid);
            // Filtering happens after PlanController has already paged the results, so a page can
            // hold fewer than pageSize rows, or none, even when other pages contain this
            // supplier's groups.
            plans = plans.Where(p => p.TEDARIKCI_ID == supplierId).ToList();
            return plans;
        }
        public List<RENVAREN_GET_OPTION_PATH_Result> getOptionSafhaPath(int sezonId, int optionId)
        {
            var data = dpeSc.RENVAREN_GET_OPTION_PATH(sezonId, optionId, (int)supplierId);
            return data.ToList();
        }
        public List<RENVAREN_GET_ORDER_STATUS_Result> getSupplierSelfReport(int sezonId, int supplierId, int styleId)
        {
            var data = dpeSc.RENVAREN_GET_ORDER_STATUS(sezonId, (int)this.supplierId, styleId);
            return data.ToList();
        }
        /// <summary>
        /// Shifts WEEK and YEAR of items whose VERSION_ID is 1 by the supplier's buffer in whole
        /// weeks, mutating and returning the same array. For example, with a buffer TIME of 2,
        /// passing true gives amount -2. The matched row's DATE minus 14 days is then looked up and
        /// its merch week and year are copied in. Passing false looks up 14 days later instead.
        /// </summary>
        private PLN_PLAN_OPTIONGROUP_S[] BufferPlans(PLN_PLAN_OPTIONGROUP_S[] items, bool TrueForAddElseRemove)
        {
            int amount = 0;
            try
            {
                var buffer = dpeSc.SUPPLIER_BUFFER_TIME.Where(x => x.SUPPLIER_ID == supplierId).FirstOrDefault();
                if (buffer != null) amount = buffer.TIME.Value;
                if (TrueForAddElseRemove)
                    amount = -amount;
            }
            catch (Exception exc)
            {
                // Any failure while reading the buffer, such as a null TIME, falls back to 0,
                // which skips the shifting loop entirely.
                amount = 0;
            }
            try
            {
                if (amount != 0)
                {
                    foreach (var item in items)
                    {
                        if (item.VERSION_ID == 1)
                        {
                            // If no calendar row matches the original week, or none matches the
                            // shifted date, reading ld below throws. The outer catch then ends the
                            // loop, leaving earlier items shifted and later ones untouched.
                            var ld = dpeSc.CALENDAR.Where(CL => CL.MERCH_WEEK == item.WEEK && CL.MERCH_YEAR == item.YEAR).FirstOrDefault();
                            if (ld != null)
                            {
                                var selectDate = ld.DATE.AddDays(amount * 7);
                                ld = dpeSc.CALENDAR.Where(CL => CL.DATE == selectDate).FirstOrDefault();
                            }
                            item.WEEK = (int)ld.MERCH_WEEK.Value;
                            item.YEAR = (int)ld.MERCH_YEAR.Value;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
            }
            return items;
        }
        /// <summary>
        /// Field-only nested record holding one plan row's ids, season, year, week, quantities, and
        /// channel and supplier ids.
        /// </summary>
        public class PLN_EX
        {
            public long PLNID;
            public long SASDETAILID;
            public long SEZON_ID;
            public int SAFHA_ID;
            public short YEAR;
            public short WEEK;
            public decimal MIKTAR;
            public long OPTION_ID;
            public decimal SIPMIKTAR;
            public long SATIS_KANAL_ID;
            public long TEDARIK_KANAL_ID;
            public long TEDARIKCI_ID;
            public int VERSION_ID;
        }
        public List<GET_PLAN_REPORT_Result> GetPlanList(long sezonId, bool OnlyNotZero, int VersionId)
        {
            // The report is materialised before the join, so the join against SUPPLIER and the
            // company_id filter run in memory. Only rows whose supplier belongs to the current
            // company are kept, and rows with no matching supplier are dropped.
            var data = dpeSc.GET_PLAN_REPORT((int)sezonId).ToList()
                      .Join(dpeSc.SUPPLIER, sub => sub.SUPPLIER_ID, supplier => supplier.ID,
                      (sub, supplier) => new { sub = sub, supplier = supplier })
                        .Where(c => c.supplier.COMPANY_ID == company_id)
                        .Select(c => c.sub).ToList();
            // VersionId 8 keeps only version-8 rows. Any other value, 1 for example, keeps every
            // version except 10.
            switch (VersionId)
            {
                case 8:
                    data = data.Where(PL => PL.VERSION_ID == 8).ToList();
                    break;
                default:
                    data = data.Where(PL => PL.VERSION_ID != 10).ToList();
                    break;
            }
            return data.ToList();
        }
    }
}
