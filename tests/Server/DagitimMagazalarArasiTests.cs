using System;
using System.Linq;
using System.ServiceModel;
using DagitimKütüphaneSc.Classes;
using ElroNor;
using ElroNor.DagitimOlusturma.Asorti;
using EltevanEntitiyLibrarySc;
using EltevanSurrogateLibrary;
using EltevanSurrogateLibrary.Genel.Pivot;
using Xunit;

namespace Tests.Server
{
    public class DagitimMagazalarArasiTests : TestDb
    {
        // Store 1 (warehouse 10) holds 8 of product 1; store 2 (warehouse 20) holds 1 and sold 14 in
        // the 7 days of the product's sales period.
        public DagitimMagazalarArasiTests()
        {
            Sql("INSERT INTO MATERIAL_OPTION (ID, CODE, STYLE_ID) VALUES (5, 'O5', 7)");
            Sql("INSERT INTO MATERIAL_PRODUCT (ID, CODE, OPTION_ID) VALUES (1, 'P1', 5)");
            Sql("INSERT INTO STORE (ID, CODE, DEFAULT_WH_ID) VALUES (1, 'S1', 10), (2, 'S2', 20)");
            Sql("INSERT INTO INVENTORY (WH_ID, PRODUCT_ID, SEASON_ID, ASORTI_ID, ASORTI_DETAIL_ID, INV) VALUES (10, 1, 3, 1, 1, 8), (20, 1, 3, 1, 1, 1)");
            Sql("INSERT INTO STORE_SALES (SKU_ID, WH_ID, SHM_ID, ALLOCATE_LEVEL, QTY) VALUES (1, 20, 0, 0, 14)");
            Sql("INSERT INTO PRODUCT_LIFE (STRING_VALUE1, INT_VALUE1, INT_VALUE2) VALUES ('P1', 7, 30)");
        }

        private static DagitimEmri Emir() => new DagitimEmri
        {
            productIDs = new long[] { 1 }, kaynakDepoIds = new long[] { 10 }, hedefDepoIds = new long[] { 20 },
            hedefFormuller = new TableLinkDagitimFormul[0], ihtiyacGun = 7
        };

        private static T[] Tablo<T>() where T : class
        {
            using (var db = new DataPortEntitiesSc())
                return db.Set<T>().ToArray();
        }

        [Fact]
        public void RunWritesDistributionAndItsSingleAssortments()
        {
            // BR writes the lines through BulkInsertAll as RENRIREX does, without its zero lines; "exec RENVAREN_DGT_INSERT"
            // then adds the size of product 1 to the single assortment and points the line at it.
            Sql("UPDATE GENERAL_SETTINGS SET VALUE_STR = 'BR' WHERE CODE = 'PROJECT'");
            Sql("UPDATE MATERIAL_PRODUCT SET SIZE_ID = 4 WHERE ID = 1");
            int id = new DagitimOperasyonlariN(1).createDagitim(Emir());
            Assert.Equal(Tablo<DST_MASTER>().Single().ID, id);
            var satir = Tablo<DST_DETAIL>().Single();
            Assert.Equal((Tablo<DST_MASTER>().Single().ID, 10L, 20L, 8, 13), (satir.MASTER_ID, satir.SOURCE_WH_ID, satir.TARGET_WH_ID, satir.QTY, satir.REQ_QTY.Value));
            var tek = Tablo<MATERIAL_ASORTI_DETAIL>().Single();
            Assert.Equal((1L, 4L, tek.ID), (tek.MASTER_ID, tek.SIZE_ID, satir.ASORTI_DETAIL_ID));
            Assert.Equal(3, Tablo<DST_FILTERS>().Length);
        }

        [Fact]
        public void NeedReportKeepsZeroLinesAndLogsThroughBulkInsert()
        {
            Sql("UPDATE GENERAL_SETTINGS SET VALUE_STR = 'RENRIREX' WHERE CODE = 'PROJECT'");
            var emir = Emir();
            emir.ihtiyacHesapla = emir.sifirDagitim = true;
            new DagitimOperasyonlariN(1).createDagitim(emir);
            var satir = Tablo<DST_DETAIL>().Single();
            Assert.Equal((10L, 20L, 0, 1L), (satir.SOURCE_WH_ID, satir.TARGET_WH_ID, satir.QTY, satir.ASORTI_ID.Value));
            Assert.Contains(Tablo<LOGS>(), l => l.TABLE_NAME == "DST_MASTER" && l.NOTE.StartsWith("SkuId:1"));
        }

        [Fact]
        public void NoMatchingStockRemovesTheHeader()
        {
            var emir = Emir();
            emir.kaynakDepoIds = new long[] { 30 };
            var ex = Assert.Throws<FaultException>(() => new DagitimOperasyonlariN(1).createDagitim(emir));
            Assert.Equal("Kriterlere uygun dağıtım oluşmadı !", ex.Message);
            Assert.Empty(Tablo<DST_MASTER>());
        }

        [Fact]
        public void AllocationKeepsEachProductsNeedAndSurplusApart()
        {
            // Warehouse 10 also holds 5 of product 2; open orders: store 2 takes 3 of product 1 and 2
            // of product 2, store 3 (warehouse 30) 4 of product 1. RENRIREX first writes a zero line
            // for each source and target.
            Sql("UPDATE GENERAL_SETTINGS SET VALUE_STR = 'RENRIREX' WHERE CODE = 'PROJECT'");
            Sql("INSERT INTO MATERIAL_PRODUCT (ID, CODE, OPTION_ID) VALUES (2, 'P2', 5)");
            Sql("INSERT INTO STORE (ID, CODE, DEFAULT_WH_ID) VALUES (3, 'S3', 30)");
            Sql("INSERT INTO INVENTORY (WH_ID, PRODUCT_ID, SEASON_ID, ASORTI_ID, ASORTI_DETAIL_ID, INV) VALUES (10, 2, 3, 1, 1, 5)");
            Sql("INSERT INTO ORDER_SUMM (WH_ID, PRODUCT_ID, ORDER_QTY, SHIP_QTY) VALUES (20, 1, 4, 1), (20, 2, 2, 0), (30, 1, 4, 0)");
            var emir = new DagitimEmri { dy = DagitimYontemiTipi.SipariseGore, productIDs = new long[] { 1, 2 }, kaynakDepoIds = new long[] { 10 }, hedefDepoIds = new long[] { 20, 30 } };
            new DagitimOperasyonlariN(1).createDagitim(emir);
            Assert.Equal(new[] { "1:10>20=3", "1:10>30=4", "2:10>20=2" },
                Tablo<DST_DETAIL>().Select(d => d.PRODUCT_ID + ":" + d.SOURCE_WH_ID + ">" + d.TARGET_WH_ID + "=" + d.QTY).OrderBy(x => x));
        }

        private static string[] Satirlar() =>
            Tablo<DST_DETAIL>().Select(d => d.PRODUCT_ID + ":" + d.SOURCE_WH_ID + ">" + d.TARGET_WH_ID + "=" + d.QTY).OrderBy(x => x).ToArray();

        [Fact]
        public void SourceWithoutSurplusInOneSizeStillGivesTheOther()
        {
            // Warehouse 10 sells 70 of product 1 in 7 days, so none of its 8 is surplus over the 7
            // surplus days; it also holds 5 of product 2, which it does not sell and store 2 needs 7 of.
            Sql("UPDATE GENERAL_SETTINGS SET VALUE_STR = 'BR' WHERE CODE = 'PROJECT'");
            Sql("INSERT INTO MATERIAL_PRODUCT (ID, CODE, OPTION_ID) VALUES (2, 'P2', 5)");
            Sql("INSERT INTO INVENTORY (WH_ID, PRODUCT_ID, SEASON_ID, ASORTI_ID, ASORTI_DETAIL_ID, INV) VALUES (10, 2, 3, 1, 1, 5)");
            Sql("INSERT INTO STORE_SALES (SKU_ID, WH_ID, SHM_ID, ALLOCATE_LEVEL, QTY) VALUES (1, 10, 0, 0, 70), (2, 20, 0, 0, 7)");
            Sql("INSERT INTO PRODUCT_LIFE (STRING_VALUE1, INT_VALUE1, INT_VALUE2) VALUES ('P2', 7, 30)");
            var emir = Emir();
            emir.productIDs = new long[] { 1, 2 };
            emir.fazlaGun = 7;
            new DagitimOperasyonlariN(1).createDagitim(emir);
            Assert.Equal(new[] { "2:10>20=5" }, Satirlar());
        }

        [Fact]
        public void LotThatFillsTheSourceExactlyIsSent()
        {
            // Lots of 3: store 2's need of 13 is rounded down to 12, all that warehouse 10 holds.
            Sql("UPDATE GENERAL_SETTINGS SET VALUE_STR = 'BR' WHERE CODE = 'PROJECT'");
            Sql("UPDATE MATERIAL_PRODUCT SET INFO4 = 3 WHERE ID = 1");
            Sql("UPDATE INVENTORY SET INV = 12 WHERE WH_ID = 10");
            var emir = Emir();
            emir.lotluDagit = true;
            new DagitimOperasyonlariN(1).createDagitim(emir);
            Assert.Equal(new[] { "1:10>20=12" }, Satirlar());
        }

        [Fact]
        public void LotsGoOnPassAfterPassUpToTheNeed()
        {
            // Lots of 3, at most 3 a pass: store 2 needs 13 and warehouse 10 holds 8, so two passes
            // send a lot each and the third finds no lot left.
            Sql("UPDATE GENERAL_SETTINGS SET VALUE_STR = 'BR' WHERE CODE = 'PROJECT'");
            Sql("UPDATE MATERIAL_PRODUCT SET INFO4 = 3 WHERE ID = 1");
            var emir = Emir();
            emir.lotluDagit = true;
            emir.dagitimMiktar = 3;
            new DagitimOperasyonlariN(1).createDagitim(emir);
            Assert.Equal(new[] { "1:10>20=6" }, Satirlar());
        }

        [Fact]
        public void LotRoundingOfEachSizeWeighsOnlyItsOwnNeed()
        {
            // MNS, lots of 3: store 2 needs 13 of product 1, of which warehouse 10 holds 2, and 7 of
            // product 2, of which it holds 12. Product 2's need is covered, so it is rounded up to 9.
            Sql("UPDATE GENERAL_SETTINGS SET VALUE_STR = 'MNS' WHERE CODE = 'PROJECT'");
            Sql("UPDATE MATERIAL_PRODUCT SET INFO4 = 3 WHERE ID = 1");
            Sql("INSERT INTO MATERIAL_PRODUCT (ID, CODE, OPTION_ID, INFO4) VALUES (2, 'P2', 5, 3)");
            Sql("UPDATE INVENTORY SET INV = 2 WHERE WH_ID = 10");
            Sql("INSERT INTO INVENTORY (WH_ID, PRODUCT_ID, SEASON_ID, ASORTI_ID, ASORTI_DETAIL_ID, INV) VALUES (10, 2, 3, 1, 1, 12)");
            Sql("INSERT INTO STORE_SALES (SKU_ID, WH_ID, SHM_ID, ALLOCATE_LEVEL, QTY) VALUES (2, 20, 0, 0, 7)");
            Sql("INSERT INTO PRODUCT_LIFE (STRING_VALUE1, INT_VALUE1, INT_VALUE2) VALUES ('P2', 7, 30)");
            var emir = Emir();
            emir.productIDs = new long[] { 1, 2 };
            emir.lotluDagit = true;
            new DagitimOperasyonlariN(1).createDagitim(emir);
            Assert.Equal(new[] { "2:10>20=9" }, Satirlar());
        }

        [Fact]
        public void ArfLotRoundsANeedBelowOneLotUp()
        {
            // ARF, lots of 6: store 2 is to cover 5 of style 7 and holds 1, so it needs 4; warehouse 10
            // holds 6. ARF writes its lines under the style.
            Sql("UPDATE GENERAL_SETTINGS SET VALUE_STR = 'ARF' WHERE CODE = 'PROJECT'");
            Sql("UPDATE MATERIAL_PRODUCT SET INFO4 = 6 WHERE ID = 1");
            Sql("UPDATE INVENTORY SET INV = 6 WHERE WH_ID = 10");
            Sql("INSERT INTO STORE_SALES (SKU_ID, SHM_ID, WEEK_COVERAGE) VALUES (7, 11, 5)");
            Sql("INSERT INTO PRODUCT_LIFE (WH_ID, WEEK_DAY) VALUES (20, 7)");
            var emir = Emir();
            emir.lotluDagit = true;
            new DagitimOperasyonlariN(1).createDagitim(emir);
            Assert.Equal(new[] { "7:10>20=6" }, Satirlar());
        }

        [Fact]
        public void ArfLotsGoOnPassAfterPassUpToTheNeed()
        {
            // ARF, lots of 6, at most 6 a pass: store 2 needs 12 of style 7 and warehouse 10 holds 12.
            Sql("UPDATE GENERAL_SETTINGS SET VALUE_STR = 'ARF' WHERE CODE = 'PROJECT'");
            Sql("UPDATE MATERIAL_PRODUCT SET INFO4 = 6 WHERE ID = 1");
            Sql("UPDATE INVENTORY SET INV = 12 WHERE WH_ID = 10");
            Sql("INSERT INTO STORE_SALES (SKU_ID, SHM_ID, WEEK_COVERAGE) VALUES (7, 11, 13)");
            Sql("INSERT INTO PRODUCT_LIFE (WH_ID, WEEK_DAY) VALUES (20, 7)");
            var emir = Emir();
            emir.lotluDagit = true;
            emir.dagitimMiktar = 6;
            new DagitimOperasyonlariN(1).createDagitim(emir);
            Assert.Equal(new[] { "7:10>20=12" }, Satirlar());
        }

        [Fact]
        public void TargetBelowItsMinimumTakesOnlyItsOwnProduct()
        {
            // BR, min/max control: store 2 holds 1 of product 2 against a minimum of 3 (and a maximum of
            // 1, so the need pass leaves it); warehouse 10 holds only product 1, warehouse 11 product 2.
            Sql("UPDATE GENERAL_SETTINGS SET VALUE_STR = 'BR' WHERE CODE = 'PROJECT'");
            Sql("DELETE FROM STORE_SALES");
            Sql("INSERT INTO MATERIAL_PRODUCT (ID, CODE, OPTION_ID) VALUES (2, 'P2', 5)");
            Sql("INSERT INTO INVENTORY (WH_ID, PRODUCT_ID, SEASON_ID, ASORTI_ID, ASORTI_DETAIL_ID, INV) VALUES (11, 2, 3, 1, 1, 5), (20, 2, 3, 1, 1, 1)");
            Sql("INSERT INTO MINMAX_LIMIT (STORE_ID, MATERIAL_ATTRIBUTE1_ID, MATERIAL_ATTRIBUTE5_ID, MIN_QTY, MAX_QTY) VALUES (2, 99, 2, 3, 1)");
            Sql("INSERT INTO SHIPMENT_PLAN (STORE_WH_ID, APLC_RESERVE) VALUES (20, 10)");
            var emir = Emir();
            emir.productIDs = new long[] { 1, 2 };
            emir.kaynakDepoIds = new long[] { 10, 11 };
            emir.minmaxKontrol = true;
            emir.hedefFormuller = new[] { new TableLinkDagitimFormul { FIELD_NAME = "MINMAX", tableLink = "MINMAX_DE", var = "MNM", deFormulHesaped = 3 } };
            new DagitimOperasyonlariN(1).createDagitim(emir);
            Assert.Equal(new[] { "2:11>20=2" }, Satirlar());
        }

        [Fact]
        public void OptimumPairsStoresForFewerShipments()
        {
            Func<long, long, long, DST_DETAIL> satir = (urun, k, h) => new DST_DETAIL { PRODUCT_ID = urun, SOURCE_WH_ID = k, TARGET_WH_ID = h, QTY = 1 };
            var d = new[] { satir(1, 10, 20), satir(1, 11, 21), satir(2, 10, 21), satir(2, 11, 20) };
            var optimum = new DagitimMagazalarArasi(Emir()).Optimum(d);
            Assert.Equal(new[] { "10>20", "11>21" }, optimum.Select(x => x.SOURCE_WH_ID + ">" + x.TARGET_WH_ID).Distinct().OrderBy(x => x));
            Assert.Equal(4, optimum.Sum(x => x.QTY));
        }

        [Fact]
        public void LogsAreWrittenOneRowANote()
        {
            var notlar = new DST_NOTES("DST_FILTERS") { MASTER_ID = 9 };
            notlar.NOTES.AddRange(new[] { "a", "b" });
            new DagitimMagazalarArasi(Emir()).WriteLogToDb(notlar);
            Sql("UPDATE GENERAL_SETTINGS SET VALUE_STR = 'BR' WHERE CODE = 'PROJECT'");
            new DagitimMagazalarArasi(Emir()).WriteLogToDb(notlar);
            Assert.Equal(new[] { "a", "b", "a", "b" }, Tablo<LOGS>().Where(l => l.MASTER_ID == 9 && l.TABLE_NAME == "DST_FILTERS").Select(l => l.NOTE));
        }
    }
}
