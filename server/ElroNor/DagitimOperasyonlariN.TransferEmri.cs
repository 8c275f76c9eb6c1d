/*
 * Serves distribution-transfer screens. It reads a branch with its identifiers and warehouse,
 * deletes or saves transfer-detail rows, sends saved transfers as transfer orders through an RFC
 * call, and builds per-product season summaries with derived sales and stock figures. Saving and
 * sending are chained: TransferDetayKaydet saves first and calls SendTransferEmriRfc only on a
 * clean save, and the send result then replaces the save result. GetValue is a string-keyed
 * dispatcher that both GetOneDetail and the RFC path use to fetch distributor lists and target
 * products. The paged grid method runs the full summary computation before it pages.
 */
#region

using System;
using System.Collections.Generic;
using System.Data.Linq.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using ElroNor.sapTransferEmri;
using EltevanEntityLibrary.ApiEntities;
using EltevanEntityLibrary.ServiceApiSurrogates;
using EltevanEntityLibrary.SmartListsEntities;
using EltevanEntityLibrary.UtilEntities;
using EltevanRepositoryLibrary.Infrastructure;
using EltevanRepositoryLibrary.Repositories;
using EltevanSurrogateLibrary.Genel;
using EltevanSurrogateLibrary.Dagitim;
using EltevanSurrogateLibrary.Material;
using ControllerLib.Base;
using CydeMex;
using EltevanEntitiyLibrarySc;

#endregion

namespace ElroNor
{
    public partial class DagitimOperasyonlariN : BaseDbControllerWithUser
    {
        #region GetOneDetail

        /// <summary>
        /// Builds a chain in which each Map step gets the value produced by the step before it. The
        /// steps are the branch fetched by ID1 with its distributor list, then its identifier rows,
        /// then the warehouse location of the branch, then the warehouse for that location. The
        /// chain ends with the branch paired with the location id.
        /// </summary>
        public OperationResult<IEnumerable<RENVAREN_SUBE_S>,RENVAREN_SUBE_S> GetOneDetail(GENERIC_SURROGATE p)
        {
            return new {SubeList = GetValue("S2S1001",p),Sube = DServices.SubeConnection.GetOneSube((long)p.ID1)}
                .ToOperationResult(x => x.Sube)
                .Map(x => new { p, Tanimlayicilar = DServices.SubeConnection.GetSubeTanimlayiciRepository().GetWhere(z => z.SUBE_ID == p.ID1),x.Sube},x => x.Tanimlayicilar)
                .Map(x => DServices.MarketConnection.GetWhLocation((long) x.p.ID1))
                .Map(x => DOperations.DistributionConnection.GetLocationWh(x.WH_LOCATION_ID))
                .Map(x => new {x.Sube, IdWh = x.WH_LOCATION_ID});
        }
        #endregion

        #region TransferDetay Islemleri

        /// <summary>
        /// Deletes the transfer-detail rows described by pp and returns the delete result
        /// unchanged. Any exception is caught and turned into an error entry with code 1 that
        /// carries the exception message, so callers get a result instead of an exception.
        /// </summary>
        public OperationResult TransferDetayRuleEvent(GENERIC_SURROGATE pp)
        {
            var result = new OperationResult();
            try
            {
                var transferResult = DMarket.TransferDetayN.Delete(pp);
                result = transferResult;
            }
            catch (Exception e)
            {
                result.AddError(new OperationResultError(1,e.Message));
            }
            return result;
        }

        /// <summary>
        /// Saves the detail and then, only when the save reports no error, sends it as a transfer
        /// order. On that path the caller receives the send result, not the save result. When the
        /// save fails, the save result comes back and nothing is sent.
        /// </summary>
        public OperationResult TransferDetayKaydet(DST_DETAIL_S p)
        {
            var detayKaydetResult = DMarket.TransferDetayN.Save(p);
            if (detayKaydetResult.BasariDurumu == BasariDurumu.HataYok)
            {
                // The service instance is passed only so that SendTransferEmriRfc can choose its
                // branch by the instance's runtime type name. The saved object is the payload that
                // the branch reads dynamically.
                var transferResult = SendTransferEmriRfc(DService.DServices.DMarketServices.TransferDetayService,
                       detayKaydetResult.ObjectResult);
                detayKaydetResult = transferResult;
            }
            return detayKaydetResult;
        }

        #endregion

        #region RFC

        /// <summary>
        /// Chooses a branch by the runtime class name of service, builds a header plus one line per
        /// product, and calls the RFC save with the "Create" endpoint name. Because detay is
        /// dynamic, every member read from it binds at runtime, and a missing member throws instead
        /// of failing to compile. When the type name matches neither case, rfcResult still holds
        /// the empty OperationResult created at the top, and that is returned.
        /// </summary>
        public OperationResult SendTransferEmriRfc(object service, object objectContent)
        {
            var result = new OperationResult();
            dynamic detay = objectContent;
            string endPointServiceConfigName;
            dynamic rfcResult = result;
            ZTRANSFER_EMIRLERI zTransferEmriService;
            switch (service.GetType().Name)
            {
                case "TransferDetayService" :
                    // Single-detail path: the header store codes come from the nested DST_DETAIL.
                    // The product lines are fetched again through GetValue("S2S1010") rather than
                    // taken from the payload.
                    var p = detay.DST_DETAIL;
                    IEnumerable<DST_DETAIL_S> targetProducts = GetValue("S2S1010", p);
                    endPointServiceConfigName = "Create";
                    var headerTransferEmri = DService.SapServices.DagitimEntity.DST_SAP_TRANSFEREMRI();
                    zTransferEmriService = new ZTRANSFER_EMIRLERI {Timeout = 5000};
                    headerTransferEmri.KULLANICI = CurrentUser.Username;
                    headerTransferEmri.ALICI = p.TARGET_STORE_CODE;
                    headerTransferEmri.GONDEREN = p.SOURCE_STORE_CODE;
                    headerTransferEmri.SALESORG = DOperations.ParameterConnection.GetAryGeneralSalesOrg();
                    // Depot codes and depot ids are read from the top-level payload, not from
                    // DST_DETAIL.
                    headerTransferEmri.GONDEREN_DEPO = detay.GONDEREN_DEPO_KODU;
                    headerTransferEmri.ALICI_DEPO = detay.ALICI_DEPO_KODU;
                    headerTransferEmri.I_GONDEREN_DEPO = detay.GONDEREN_DEPO;
                    headerTransferEmri.I_ALICI_DEPO = detay.ALICI_DEPO;
                    // Each product becomes a ZVKMM_S002 line with unit "adt". Nullable inventory
                    // and sales figures fall back to 0 through GetValueOrDefault, and each
                    // matching Specified flag is set to true. With XML-serialized proxies, a value
                    // field whose Specified flag is false is left out of the message, so removing
                    // a flag would drop that field.
                    rfcResult = DServices.RfcService.RfcTransferEmriSave(zTransferEmriService.ZVKRD_TRANSFER_EMRI,
                        headerTransferEmri, targetProducts.Select(st => new ZVKMM_S002
                    {
                        MATNR = st.PRODUCT_CODE, MENGE = st.QTY, MENGESpecified = true,
                        H_IHTIYAC = st.TARGET_REQ, H_IHTIYACSpecified = true, MEINS = "adt",
                        H_ENVANTER = st.TARGET_INV.GetValueOrDefault(), H_ENVANTERSpecified = true,
                        H_RAF_OMRU =st.TARGET_SHELF_LIFE.ToString(), H_SATIS = st.TARGET_SALES.GetValueOrDefault(),
                        H_SATISSpecified = true, H_TREND = st.TARGET_TREND.ToString(),
                        K_ENVANTER = st.SOURCE_INV.GetValueOrDefault(), K_ENVANTERSpecified = true,
                        K_FAZLA = st.SOURCE_EXC, K_FAZLASpecified = true,
                        K_RAF_OMRU = st.SOURCE_SHELF_LIFE.ToString(), K_SATIS = st.SOURCE_SALES.GetValueOrDefault(),
                        K_SATISSpecified = true, K_TREND = st.SOURCE_TREND.ToString()
                    }).ToArray(),endPointServiceConfigName);
                break;
                // Grid path: the header and line mapping match the single-detail path, but the
                // store codes come from ProductDetail. The lines are the GridProduct list sent by
                // the caller, with no extra lookup.
                case "TransferDetayGridService" :
                    var gridDetail = detay.ProductDetail;
                    IEnumerable<DST_DETAIL_S> productList = detay.GridProduct;
                    endPointServiceConfigName = "Create";
                    ZTRANSFER_EMIRLERI zTransferEmri;
                    zTransferEmri = new ZTRANSFER_EMIRLERI { Timeout = 5000 };
                    var headerTransferEmriGrid = DService.SapServices.DagitimEntity.DST_SAP_TRANSFEREMRI();
                    headerTransferEmriGrid.KULLANICI = CurrentUser.Username;
                    headerTransferEmriGrid.ALICI = gridDetail.TARGET_STORE_CODE;
                    headerTransferEmriGrid.GONDEREN = gridDetail.SOURCE_STORE_CODE;
                    headerTransferEmriGrid.SALESORG = DOperations.ParameterConnection.GetAryGeneralSalesOrg();
                    headerTransferEmriGrid.GONDEREN_DEPO = detay.GONDEREN_DEPO_KODU;
                    headerTransferEmriGrid.ALICI_DEPO = detay.ALICI_DEPO_KODU;
                    headerTransferEmriGrid.I_GONDEREN_DEPO = detay.GONDEREN_DEPO;
                    headerTransferEmriGrid.I_ALICI_DEPO = detay.ALICI_DEPO;
                    rfcResult = DServices.RfcService.RfcTransferEmriSave(zTransferEmri.ZVKRD_TRANSFER_EMRI,
                        headerTransferEmriGrid, productList.Select(st => new ZVKMM_S002
                        {
                            MATNR = st.PRODUCT_CODE,
                            MENGE = st.QTY,
                            MENGESpecified = true,
                            H_IHTIYAC = st.TARGET_REQ,
                            H_IHTIYACSpecified = true,
                            MEINS = "adt",
                            H_ENVANTER = st.TARGET_INV.GetValueOrDefault(),
                            H_ENVANTERSpecified = true,
                            H_RAF_OMRU = st.TARGET_SHELF_LIFE.ToString(),
                            H_SATIS = st.TARGET_SALES.GetValueOrDefault(),
                            H_SATISSpecified = true,
                            H_TREND = st.TARGET_TREND.ToString(),
                            K_ENVANTER = st.SOURCE_INV.GetValueOrDefault(),
                            K_ENVANTERSpecified = true,
                            K_FAZLA = st.SOURCE_EXC,
                            K_FAZLASpecified = true,
                            K_RAF_OMRU = st.SOURCE_SHELF_LIFE.ToString(),
                            K_SATIS = st.SOURCE_SALES.GetValueOrDefault(),
                            K_SATISSpecified = true,
                            K_TREND = st.SOURCE_TREND.ToString()
                        }).ToArray(), endPointServiceConfigName);
                break;
            }
            result = rfcResult;
            return result;
        }

        #endregion

        #region Service Operations

        /// <summary>
        /// Dispatches on a string id: "S2S1001" returns the distributor list for a
        /// GENERIC_SURROGATE, "S2S1010" returns the target transfer products for a DST_DETAIL_S,
        /// and any other id returns null. Because p is dynamic, the private method is bound at
        /// runtime, and an argument of the wrong type throws a runtime binder error.
        /// </summary>
        public dynamic GetValue(string id, dynamic p)
        {
            switch (id)
            {
                case "S2S1001" :
                    return GetDistributor(p);
                case "S2S1010" :
                    return GetTargetTransferProduct(p);
            }
            return null;
        }

        private IEnumerable<RENVAREN_SUBE_S> GetDistributor(GENERIC_SURROGATE p)
        {
            var result = DServices.SubeConnection.GetDistributorCostCenter(p);
            return result;
        }

        private IEnumerable<DST_DETAIL_S> GetTargetTransferProduct(DST_DETAIL_S ds)
        {
            var products = DServices.SeasonConnection.GetTargetTransferProduct(ds);
            return products;
        }

        #endregion

        #region Filtered Service Operations

        /// <summary>
        /// Loads season-summary products for the selected inventory values and sets each product's
        /// active warehouse code. It then derives per-product date windows, shelf-life factors,
        /// weekly sales averages and coverage figures, writing them into the returned objects. When
        /// SeasonSummary yields no inventory values, products stays empty and the later loops do
        /// nothing.
        /// </summary>
        public OperationResult<IEnumerable<SEASON_SUMM>> GetTargetTransferGridProduct(
            SEASON_SUMMARY_TRANSFER_FIS_S seasonSummaryTransferFis)
        {
            #region products
            IEnumerable<SEASON_SUMM> products = Enumerable.Empty<SEASON_SUMM>();
            var order = new OrderList {Property = "PRODUCT_CODE", Operation = Order.OrderTypeEnum.OrderByDescending};
            // Collects SOURCE_INV and TARGET_INV from every summary row, reads null as 0, and
            // keeps each value once. For example, rows (3, 5) and (5, null) give 3, 5 and 0, which
            // makes three ENUM_DETAIL filters. The enum head with code "006" is fetched once per
            // distinct value.
            var selectedInv = seasonSummaryTransferFis.SeasonSummary.SelectMany(st => new []{st.SOURCE_INV.GetValueOrDefault(),st.TARGET_INV.GetValueOrDefault()}).Distinct()
                .Select(s =>
                    new ENUM_DETAIL
                    {
                        VALUE_CODE = Convert.ToString(s),
                        ENUM_HEAD = DServices.SummaryService.GetEnumHead(x => x.CODE == "006")
                    }).ToList();
            if (selectedInv.Any())
            {
                products = DServices.SeasonConnection.GetSummaryProduct(seasonSummaryTransferFis.SeasonSummary,
                    selectedInv, this.CurrentUser, order, seasonSummaryTransferFis.SummaryOptions, null);
            }
            #endregion products
            #region Set SEASON_SUMM (products) targetWh and sourceWh
            // Warehouse ids come from INFO1, with null read as 1, and each code is WERKS followed
            // by LGORT. A non-numeric INFO1 makes Convert.ToInt32 throw.
            var depolar = DOperations.DistributionConnection.GetListWh().Select(
                    arg => new {ID = Convert.ToInt32(arg.INFO1 ?? "1"), SAP_CODE = arg.WERKS + arg.LGORT}).OrderBy(arg => arg.ID)
                    .ToList();
            // Type 2 products take the code of their source warehouse and Type 3 products the code
            // of their target warehouse; other types keep whatever ActiveWhSapCode they had. The
            // inner loop does not stop at a match, so when several entries share an id, the last
            // one in the list wins.
            foreach (var product in products)
            {
                foreach (var ws in depolar)
                {
                    switch (product.Type)
                    {
                        case 2 :
                            if (ws.ID == product.SOURCE_WH_ID)
                                product.ActiveWhSapCode = ws.SAP_CODE;
                            break;
                        case 3 :
                            if (ws.ID == product.TARGET_WH_ID)
                                product.ActiveWhSapCode = ws.SAP_CODE;
                            break;
                    }
                }
            }
            #endregion
            #region ProductAsician
            foreach (var p in products)
            {
                // Type 3 products shorten the configured sales-data window by their own DAY_COUNT;
                // other types use the full window.
                var ayrimDataSureGunSayisi = p.Type == 3 ? 
                    DOperations.ParameterConnection.GetAryAyrimSatisVerisiSure() - p.DAY_COUNT : 
                    DOperations.ParameterConnection.GetAryAyrimSatisVerisiSure();
                var myFirstEndOfDate = DateTime.UtcNow.Date;
                // When H_PPW is nonzero, the window is reduced by one seventh of its length for
                // each point H_PPW falls below 40. For example, a 70-day window with H_PPW 35
                // gives 70 - 10 * 5 = 20 days. Convert.ToInt32 rounds halves to even.
                var approximatelyAyrimDayCount = p.SEASON.H_PPW != 0 ? Convert.ToInt32(Convert.ToDecimal(ayrimDataSureGunSayisi) - ((Convert.ToDecimal(ayrimDataSureGunSayisi) / 7) * (40 - p.SEASON.H_PPW))) : Convert.ToInt32(Convert.ToDecimal(ayrimDataSureGunSayisi));
                TimeSpan dayByTimeSpan = TimeSpan.FromDays(approximatelyAyrimDayCount);

                // The window ends on today's UTC date and begins approximatelyAyrimDayCount days
                // earlier; the local copies hold the same two dates.
                p.AyrimSalesDataEndDate = myFirstEndOfDate;
                p.AyrimSalesDataBeginDate = p.AyrimSalesDataEndDate.Add(-dayByTimeSpan);

                p.LocalAyrimSalesDataEndDate = p.AyrimSalesDataEndDate;
                p.LocalAyrimSalesDataBeginDate = p.AyrimSalesDataBeginDate;


                var rafOmruYazanAnaSezonHaftaSayisi = p.SEASON.SHELF_LIFE;
                // With a nonzero SHELF_LIFE, LZ is 35 days, and LF is 35 for Type 3 or otherwise
                // SHELF_LIFE times the configured value over 100 times 7. A zero SHELF_LIFE sets
                // both to 0.
                var myDayLZ = rafOmruYazanAnaSezonHaftaSayisi != 0 ? 35 : 0;
                var myDayLF = rafOmruYazanAnaSezonHaftaSayisi != 0 ? p.Type == 3 ? 
                    35 : Convert.ToInt32(Convert.ToDecimal(rafOmruYazanAnaSezonHaftaSayisi) * Convert.ToDecimal(DOperations.ParameterConnection.GetAryRafOmruAyrilmissaDegerleri() / 100) * 7) : 0;
                var myDayAL = myFirstEndOfDate.AddDays(-myDayLZ);
                var myDayAF = myFirstEndOfDate.AddDays(-myDayLF);
                // AL minus AF equals LF minus LZ days, while the denominator below is LZ minus LF
                // (or 1 when they are equal). So the factor works out to -1/7 whenever LZ and LF
                // differ and 0 when they match. For example, LF 49 and LZ 35 give 14 / (-14 * 7) =
                // -1/7.
                var myRafOmruCarpaniNumarator = (myDayAL - myDayAF).TotalDays;
                var myDayLZLastYear = rafOmruYazanAnaSezonHaftaSayisi != 0 ? 35 : 0;
                var myDayLFLastYear = Convert.ToInt32(Convert.ToDecimal(rafOmruYazanAnaSezonHaftaSayisi) * Convert.ToDecimal(Convert.ToDecimal(DOperations.ParameterConnection.GetAryRafOmruAyrilmissaDegerleri()) / 100) * 7);
                var myDayALLastYear = myFirstEndOfDate.AddDays(-myDayLZLastYear);
                var myDayAFLastYear = myFirstEndOfDate.AddDays(-myDayLFLastYear);
                var myRafOmruCarpaniNumaratorLastYear = (myDayALLastYear - myDayAFLastYear).TotalDays;
                var myRafOmruCarpaniDenominator = (myDayLZ - myDayLF) != 0 ? (myDayLZ - myDayLF) : 1;
                var myRafOmruCarpaniDenominatorLastYear = (myDayLZLastYear - myDayLFLastYear) != 0 ? (myDayLZLastYear - myDayLFLastYear) : 1;
                p.RafOmruHesaplamaKatsayisi = p.SEASON.SHELF_LIFE == 0 ? 1 : (myRafOmruCarpaniNumarator / (myRafOmruCarpaniDenominator * 7));
                // The current-year multiplier is capped at 1 and is 1 when SHELF_LIFE is 0. The
                // last-year multiplier takes the absolute value instead, so -1/7 becomes 1/7.
                var myRafOmruCarpani = p.SEASON.SHELF_LIFE == 0 ? 1 : p.RafOmruHesaplamaKatsayisi > 1 ? 1 : p.RafOmruHesaplamaKatsayisi;
                var myRafOmruCarpaniLastYear = p.SEASON.SHELF_LIFE == 0 ? 1 : Math.Abs((myRafOmruCarpaniNumaratorLastYear / (myRafOmruCarpaniDenominatorLastYear * 7)));
                // Counts the sales rows not marked with approval status 115, counting rows that
                // have no status; a null SALES list gives 0. Integer division turns that count
                // into whole weeks, so 20 rows give 2, and the same value is stored for last year.
                var days = p.SALES?.Count(k => k.APPROVAL_STATUS == null || k.APPROVAL_STATUS != 115) ?? 0;
                p.SalesWeeksDay = Convert.ToInt32(days / 7);
                p.SalesWeeksDayLY = Convert.ToInt32(days / 7);
                // Current-year sales are summed per THREFORE group and last-year sales per
                // SALES_WEEK group. DefaultIfEmpty(0) makes Average return 0 instead of throwing
                // when no rows remain; a null SALES list averages 0 as well.
                var averageSalesCurrentYear = p.SALES?.AsEnumerable().Where(k => (k.APPROVAL_STATUS == null || k.APPROVAL_STATUS != 115)).GroupBy(k => k.THREFORE).Select(g => g.Sum(j => j.QTY)).DefaultIfEmpty(0).Average() ?? 0;
                var averageSalesLastYear = p.SALES?.AsEnumerable().Where(k => (k.APPROVAL_STATUS == null || k.APPROVAL_STATUS != 115)).GroupBy(k => k.SALES_WEEK).Select(g => g.Sum(j => j.QTYLY)).DefaultIfEmpty(0).Average() ?? 0;
                p.AverageSales = Convert.ToInt32(averageSalesCurrentYear);
                p.AverageSalesLastYear = Convert.ToInt32(averageSalesLastYear);
                // Stock coverage in average-sales periods, computed only when both average sales
                // and CURRENT_INV are positive. For example, CURRENT_INV 50 over AverageSales 20
                // is 2.5, which Convert.ToInt32 rounds to 2.
                var panicAsicianPointCurrent = p.AverageSales > 0 && p.CURRENT_INV != null && p.CURRENT_INV > 0 ? Convert.ToInt32(Convert.ToDecimal(p.CURRENT_INV) / Convert.ToDecimal(p.AverageSales)) : 0;
                var panicAsicianPointCurrentLastYear = averageSalesLastYear > 0 && p.CURRENT_INV != null && p.CURRENT_INV > 0 ? Convert.ToInt32(Convert.ToDecimal(p.CURRENT_INV) / Convert.ToDecimal(averageSalesLastYear)) : 0;
                p.SalesProfileHitPointLY = 90;
                // For types other than 2, in-transit stock is divided by average sales, with an
                // average of 0 replaced by 1. Type 2 reuses the current-stock figure, so its
                // PanicAsicianPoint is twice that figure.
                var panicAsicianPointOnWay = p.Type != 2 ? Convert.ToInt32(Convert.ToDecimal(p.ON_WAY_INV) / Convert.ToDecimal(p.AverageSales == 0 ? 1 : p.AverageSales)) : panicAsicianPointCurrent;
                var panicAsicianPointOnWayLastYear = p.Type != 2 ? Convert.ToInt32(Convert.ToDecimal(p.ON_WAY_INV) / Convert.ToDecimal(averageSalesLastYear == 0 ? 1 : averageSalesLastYear)) : panicAsicianPointCurrentLastYear;
                p.PanicAsicianPoint = panicAsicianPointCurrent + panicAsicianPointOnWay;
                p.TotalPanicAsicianPointLy = panicAsicianPointCurrentLastYear + panicAsicianPointOnWayLastYear;
                p.PanicAsicianPointLy = panicAsicianPointCurrentLastYear;
                p.PanicAsicianPointLyOnWay = panicAsicianPointOnWayLastYear;
                // Each side keeps multiplier times SALES_MIN_RULE when its coverage total differs
                // from that product, and 0 when they are equal. The last-year side is scaled by
                // VSP, and the difference is divided by 10. Both multipliers pass through
                // Convert.ToInt32 first, so factors such as ±1/7 become 0. For example, SHELF_LIFE
                // 0, rule 4, current total 6, last-year total 4 and VSP 2 give (4 - 0 * 2) / 10 =
                // 0.4.
                p.PanicAsicianGeneralLiveData = ((panicAsicianPointCurrent + panicAsicianPointOnWay - (Convert.ToInt32(myRafOmruCarpani) * p.SEASON.SALES_MIN_RULE) != 0 ? Convert.ToInt32(myRafOmruCarpani) * p.SEASON.SALES_MIN_RULE : 0) - ((panicAsicianPointCurrentLastYear + panicAsicianPointOnWayLastYear - (Convert.ToInt32(myRafOmruCarpaniLastYear) * p.SEASON.SALES_MIN_RULE) != 0 ? Convert.ToInt32(myRafOmruCarpaniLastYear) * p.SEASON.SALES_MIN_RULE : 0) * p.SEASON.VSP)) / Convert.ToDecimal(10);
                p.PanicAsicianInvGeneralLiveData = p.INVENTORY_REQ;
                p.PanicAsicianOnWayGeneralLiveData = p.ON_WAY_INV - p.PanicAsicianInvGeneralLiveData;
                var SummaryLastYearSales = averageSalesLastYear == 0 ? 1 : averageSalesLastYear;
                // Expresses the current average as a percentage of last year's, reading a zero
                // last-year average as 1. For example, 30 against 40 gives 75.
                p.PeriodInv = Convert.ToInt32(p.AverageSales / Convert.ToDecimal(SummaryLastYearSales) * 100);
            }

            #endregion
            return products.AsQueryable().ToOperationResult();
        }

        /// <summary>
        /// Runs the full unpaged computation and then applies PageInfo to its list through
        /// MapOperation, so every product is enriched before the page is cut.
        /// </summary>
        public OperationResult<PagedData<IEnumerable<SEASON_SUMM>, PAGE_IND>> GetTargetTransferGridPagedProduct(
            SEASON_SUMMARY_TRANSFER_FIS_S seasonSummaryTransferFis)
        {
            var result = GetTargetTransferGridProduct(seasonSummaryTransferFis).MapOperation(p => p.Page(seasonSummaryTransferFis.PageInfo));
            return result;
        }

        #endregion
    }
}
