/*
 * Exercises the distribution operations against a fresh database seeded with two stores, their
 * default warehouses and one product. The first test saves a transfer line through the service
 * contract over HTTP with Call, once while the SAP endpoint answers and once after it is stopped.
 * The other tests build DagitimOperasyonlariN for user 1 directly to delete a line, read one
 * store's detail, and build the coverage grid and its paged variant.
 */
using System;
using System.Linq;
using ElroNor;
using EltevanEntityLibrary.ApiEntities;
using EltevanEntityLibrary.ServiceApiSurrogates;
using EltevanEntityLibrary.UtilEntities;
using EltevanEntitiyLibrarySc;
using EltevanSurrogateLibrary.Dagitim;
using global::Server.Servisler;
using Xunit;

namespace Tests.Server
{
    public class DagitimTransferTests : ServisTestDb
    {
        /// <summary>
        /// Store 1 (S1) defaults to warehouse 10 at location 100, and store 2 (S2) defaults to
        /// warehouse 20 at location 200. The warehouses' WERKS and LGORT values feed the SAP codes
        /// checked in the grid test.
        /// </summary>
        public DagitimTransferTests()
        {
            Sql("INSERT INTO STORE (ID, COMPANY_ID, CODE, NAME, CLOSED, DEFAULT_WH_ID) VALUES (1, 1, 'S1', 'Bir', 0, 10), (2, 1, 'S2', 'İki', 0, 20)");
            Sql("INSERT INTO WAREHOUSE (ID, WH_LOCATION_ID, WERKS, LGORT, INFO1) VALUES (10, 100, '1000', '0001', '10'), (20, 200, '2000', '0001', '20')");
            Sql("INSERT INTO MATERIAL_PRODUCT (ID, CODE) VALUES (1, 'P1')");
        }

        [Fact]
        public void TransferOrderAnswerReachesTheCallerThroughTheContract()
        {
            // Every line runs from S1's warehouse 10 to S2's warehouse 20 for product 1, and only
            // the quantity varies, so the two saves can be told apart.
            Func<int, DST_DETAIL_S> satir = qty => new DST_DETAIL_S { MASTER_ID = 1, PRODUCT_ID = 1, SOURCE_WH_ID = 10, TARGET_WH_ID = 20, SOURCE_STORE_CODE = "S1", TARGET_STORE_CODE = "S2", QTY = qty };
            // The endpoint address comes from the sapTransferEmri app setting, and the endpoint
            // must be running before the save. The finally block stops it even if the call throws,
            // which the second save relies on.
            var sap = SapTransferEmri.SapStandIn.Baslat(System.Configuration.ConfigurationManager.AppSettings["sapTransferEmri"]);
            OperationResult sonuc;
            try { sonuc = Call<IServiceDagitim, OperationResult>("Dagitim", d => d.TransferDetayKaydet(satir(3))); }
            finally { sap.Stop(); }
            // The SAP response is expected back in ObjectResult. For one line of 3 between S1 and
            // S2 it carries document TE-S1-S2-1 and the message 1 kalem, 3 adet.
            var cevap = Assert.IsType<ElroNor.sapTransferEmri.ZVKRD_TRANSFER_EMRIResponse>(sonuc.ObjectResult);
            Assert.Equal(("TE-S1-S2-1", "1 kalem, 3 adet"), (cevap.EV_BELGE_NO, cevap.EV_MESAJ));

            // With SAP unreachable the line is saved and the result carries the failed call.
            var hata = Assert.Single(Call<IServiceDagitim, OperationResult>("Dagitim", d => d.TransferDetayKaydet(satir(4))).Errors);
            // The failed call surfaces as exactly one error, with code 1.
            Assert.Equal(1, hata.Code);
            Assert.False(string.IsNullOrEmpty(hata.Message));
        }

        [Fact]
        public void TransferLineCanBeDeletedOnce()
        {
            Sql("INSERT INTO DST_DETAIL (ID, MASTER_ID, PRODUCT_ID, SOURCE_WH_ID, TARGET_WH_ID, QTY) VALUES (5, 1, 1, 10, 20, 3)");
            Assert.Equal(BasariDurumu.HataYok, new DagitimOperasyonlariN(1).TransferDetayRuleEvent(new GENERIC_SURROGATE { ID1 = 5 }).BasariDurumu);
            // A second delete of the same ID finds no row and reports Hata.
            Assert.Equal(BasariDurumu.Hata, new DagitimOperasyonlariN(1).TransferDetayRuleEvent(new GENERIC_SURROGATE { ID1 = 5 }).BasariDurumu);
        }

        [Fact]
        public void OneDetailCarriesBranchAndItsWarehouseLocation()
        {
            // Only store 1 is linked to location 100, so the lookup for store 2 below has no
            // location and fails.
            Sql("INSERT INTO STORE_WH_LOCATION (STORE_ID, WH_LOCATION_ID) VALUES (1, 100)");
            var sonuc = new DagitimOperasyonlariN(1).GetOneDetail(new GENERIC_SURROGATE { ID1 = 1 });
            dynamic detay = sonuc.ObjectResult;
            Assert.Equal(("S1", 100L), ((string)detay.Sube.CODE, (long)detay.IdWh));
            // SubeList holds the stores other than the one asked for, so of S1 and S2 only S2
            // remains.
            Assert.Equal("S2", ((System.Collections.Generic.IEnumerable<EltevanSurrogateLibrary.Genel.RENVAREN_SUBE_S>)detay.SubeList).Single().CODE);
            Assert.Equal(BasariDurumu.Hata, new DagitimOperasyonlariN(1).GetOneDetail(new GENERIC_SURROGATE { ID1 = 2 }).BasariDurumu);
        }

        [Fact]
        public void TransferGridWorksOutCoverageAndPages()
        {
            Sql("INSERT INTO SEASON (ID, CODE) VALUES (1, 'SS26')");
            // Warehouse 10 sells 4 and 6 in weeks 1 and 2, with 2 and 3 last year. The week-3 row
            // has approval status 115 and must stay out. That gives an average of (4+6)/2 = 5, and
            // a last-year average of 2 from 2.5.
            Sql("INSERT INTO SEASON_SALES (PRODUCT_ID, WH_ID, SALES_WEEK, THREFORE, QTY, QTYLY, APPROVAL_STATUS) VALUES (1, 10, 1, 1, 4, 2, NULL), (1, 10, 2, 2, 6, 3, NULL), (1, 10, 3, 3, 50, 50, 115)");
            // The 70 is the day count behind AyrimSalesDataBeginDate, which is checked below as
            // today minus 70 days in UTC.
            Sql("INSERT INTO GENERAL_SETTINGS (CODE, VALUE_STR) VALUES ('AYRIM_SATIS_VERISI_SURE', '70')");
            var fis = new SEASON_SUMMARY_TRANSFER_FIS_S
            {
                SeasonSummary = new[]
                {
                    new SEASON_SUMM { PRODUCT_ID = 1, SEASON_ID = 1, Type = 2, SOURCE_WH_ID = 10, SOURCE_INV = 10, CURRENT_INV = 10 },
                    new SEASON_SUMM { PRODUCT_ID = 1, SEASON_ID = 1, Type = 3, TARGET_WH_ID = 20, TARGET_INV = 0 },
                },
                PageInfo = new PAGE_IND { PageNumber = 2, PageSize = 1 }
            };
            var satirlar = new DagitimOperasyonlariN(1).GetTargetTransferGridProduct(fis).Result.ToList();
            var kaynak = satirlar.Single(s => s.Type == 2);
            // ActiveWhSapCode joins the warehouse's WERKS and LGORT: '1000' + '0001' = '10000001'.
            Assert.Equal(("10000001", 5, 2, 200, 4), (kaynak.ActiveWhSapCode, kaynak.AverageSales, kaynak.AverageSalesLastYear, kaynak.PeriodInv, kaynak.PanicAsicianPoint));
            Assert.Equal(DateTime.UtcNow.Date.AddDays(-70), kaynak.AyrimSalesDataBeginDate);
            Assert.Equal("20000001", satirlar.Single(s => s.Type == 3).ActiveWhSapCode);

            // The same input asks for page 2 of size 1, so the two summary rows give TotalCount 2
            // and one row on the page.
            var sayfa = new DagitimOperasyonlariN(1).GetTargetTransferGridPagedProduct(fis).Result;
            Assert.Equal((1, 2), (sayfa.Data.Count(), sayfa.PageInfo.TotalCount));
        }
    }
}
