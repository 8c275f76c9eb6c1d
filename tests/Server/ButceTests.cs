/*
 * Checks the budget operations against a small seeded budget: region B1 over stores M1 and M2, one
 * January period and one selected value, with figures in revision 2. Each test builds fresh
 * operations through Butce(), or goes through the "Butce" service via Call and Erp, then changes
 * rows with Sql or service calls. The tests read the figure rows back with Rakamlar and assert on
 * them. They cover the list queries, saving figures and row order, batch rollback, and how a save
 * or an ERP run refreshes DEGER_GD and DEGER_OD from the BUTCE_SATIS sales rows. The last two
 * tests cover ButceLimit and DynamicClass.
 */
using System;
using System.Linq;
using System.ServiceModel;
using CydeMex;
using EltevanEntitiyLibrarySc;
using EltevanSurrogateLibrary.Butce;
using SolnoLia;
using SolnoLia.Dynamic;
using global::Server.Servisler;
using Xunit;

namespace Tests.Server
{
    public class ButceTests : ServisTestDb
    {
        /// <summary>
        /// Builds a new operations object for each call, so each read sees what is in the database
        /// at that moment.
        /// </summary>
        private static ButceOperasyonlari Butce() => new ButceOperasyonlari(1);

        /// <summary>
        /// Reads the figure rows of budget 1, revision 2 and sorts them by ID, so array positions
        /// 0, 1 and 2 are always figure rows 1, 2 and 3 (B1, M1, M2), whatever order getButce
        /// returns.
        /// </summary>
        private static double[] Rakamlar(Func<RENVAREN_BUTCE_DETAY_BIRIM, double> alan) =>
            Butce().getButce(1, 2, false, 0).rakamlar.OrderBy(r => r.ID).Select(alan).ToArray();

        /// <summary>
        /// Runs the ERP update through the service contract; the lambda returns 0 only because Call
        /// needs a result type.
        /// </summary>
        private void Erp(ErpEntegrasyonTip tip) => Call<IServiceButce, int>("Butce", b => { b.updateButceErpEntegrasyon(1, 2, tip); return 0; });

        /// <summary>Budget 1, revisions 1 and 2: region B1 above stores M1 and M2 (group MAGAZA), one period (January 2026), one value (SATIS's TUTAR).</summary>
        public ButceTests()
        {
            Sql("INSERT INTO RENVAREN_BUTCE_BASLIK (ID, ADI, BAS_TAR, BIT_TAR, SIRKET_NO, USER_ID, EKLEME_TARIHI) VALUES (1, 'B', '2026-01-01', '2026-12-31', 1, 1, '2025-12-01')");
            // Revision 1 has DURUM 0 and revision 2 has DURUM 1; the list test expects the
            // budget's status to be revision 2's.
            Sql("INSERT INTO RENVAREN_BUTCE_REVIZYON (BASLIK_ID, REVIZYON_ID, DURUM, ACIKLAMA) VALUES (1, 1, 0, 'R1'), (1, 2, 1, 'R2')");
            Sql("INSERT INTO RENVAREN_BUTCE_KIRILIM (ID, BASLIK_ID, GROUP_NAME, FIELD_NAME) VALUES (1, 1, 'MAGAZA', 'BOLGE'), (2, 1, 'MAGAZA', 'MAGAZA')");
            // Detail row 1 is the level-1 region row with KIRILIM_ID 0; rows 2 and 3 are level-2
            // stores under breakdown 1, all with ROOT_ID 1.
            Sql("INSERT INTO RENVAREN_BUTCE_DETAY (BASLIK_ID, SIRA_ID, ROOT_ID, DUZEY_ID, KIRILIM_ID, KIRILIMDB_ID, BOYUT_ADI) VALUES (1, 1, 1, 1, 0, 1, 'B1'), (1, 2, 1, 2, 1, 2, 'M1'), (1, 3, 1, 2, 1, 2, 'M2')");
            Sql("INSERT INTO RENVAREN_BUTCE_DETAY_DONEM (BASLIK_ID, SIRA_ID, DETAY_SIRA_ID, BAS_TARIH, BIT_TARIH) VALUES (1, 1, 1, '2026-01-01', '2026-01-31'), (1, 1, 2, '2026-01-01', '2026-01-31'), (1, 1, 3, '2026-01-01', '2026-01-31')");
            Sql("INSERT INTO RENVAREN_BUTCE_DEGERLER (ID, TABLE_NAME, FIELD_NAME, GROUP_NAME, FORMUL_TYPE) VALUES (1, 'SATIS', 'TUTAR', 'SATIS', 'TOPLAM')");
            Sql("INSERT INTO RENVAREN_BUTCE_SECILEN_DEGER (BASLIK_ID, DEGERLER_ID, ALT_GRUP, ONCEKI_DONEM) VALUES (1, 1, 1, 1)");
            // DEGER_GD and DEGER_OD start at 9 in every row, so an assertion can tell which rows a
            // refresh wrote over and which it left alone.
            Sql("INSERT INTO RENVAREN_BUTCE_DETAY_BIRIM (ID, BASLIK_ID, REVIZYON_ID, DETAY_SIRA_ID, DETAY_DONEM_SIRA_ID, DEGERLER_ID, DEGER, DEGER_GD, DEGER_OD) VALUES (1, 1, 2, 1, 1, 1, 10, 9, 9), (2, 1, 2, 2, 1, 1, 5, 9, 9), (3, 1, 2, 3, 1, 1, 7, 9, 9)");
        }

        [Fact]
        public void ListsGiveOneRowPerBudgetAndOnePerRevision()
        {
            var b = Butce().getButceBaslikListesi().Single();
            Assert.Equal("2026 - Administrator", b.USER_NAME);
            Assert.Equal("Company 1", b.SIRKET_ADI);
            Assert.Equal(ButceDurum.KAPALI, b.BUTCE_DURUM);
            // The list has one row per revision, and the descriptions are sorted because the test
            // does not fix the list's order.
            Assert.Equal(new[] { "R1", "R2" }, Butce().getButceBaslikveRevizyonListesi().Select(r => r.ACIKLAMA).OrderBy(a => a));

            // Revision 1 written again after revision 2: the status is still the latest revision's.
            Sql("DELETE FROM RENVAREN_BUTCE_REVIZYON WHERE REVIZYON_ID = 1");
            Sql("INSERT INTO RENVAREN_BUTCE_REVIZYON (BASLIK_ID, REVIZYON_ID, DURUM, ACIKLAMA) VALUES (1, 1, 0, 'R1')");
            Assert.Equal(ButceDurum.KAPALI, Butce().getButceBaslikListesi().Single().BUTCE_DURUM);
        }

        [Fact]
        public void FiguresAndRowOrderAreSaved()
        {
            // Only figure row 2 is sent; rows 1 and 3 must keep 10 and 7, and the note is stored
            // with the value.
            Butce().updateButceBirimler(new[] { new ButceDetayBirimSurrogate { ID = 2, DEGER = 20, KUL_NOTU = "n", RENK_ID = 3 } });
            Assert.Equal(new[] { 10.0, 20, 7 }, Rakamlar(r => r.DEGER));
            Assert.Equal("n", Butce().getButce(1, 2, false, 0).rakamlar[1].KUL_NOTU);

            // The three-argument overload is expected to leave the order values 1, 1, 2 across the
            // three detail rows.
            Butce().updateButceDetayKulSiraNo(1, 2, 1);
            Assert.Equal(new[] { 1, 1, 2 }, Butce().getButce(1, 2, false, 0).butceBoyutlari.Select(d => d.KUL_SIRA_ID));

            // The batch overload finds its row by BASLIK_ID and SIRA_ID, so only detail row 3 gets
            // 9.
            Butce().updateButceDetayKulSiraNo(new[] { new ButceDetaySurrogate { BASLIK_ID = 1, SIRA_ID = 3, KUL_SIRA_ID = 9 } });
            Assert.Equal(9, Butce().getButce(1, 2, false, 0).butceBoyutlari[2].KUL_SIRA_ID);
        }

        [Fact]
        public void AFailingRowUndoesTheWholeBatch()
        {
            // The null second item makes the batch fail after the first item was handled; the next
            // line checks that row 3 is still 0, so the first change was undone.
            Assert.Throws<FaultException>(() => Butce().updateButceDetayKulSiraNo(new[] { new ButceDetaySurrogate { BASLIK_ID = 1, SIRA_ID = 3, KUL_SIRA_ID = 9 }, null }));
            Assert.Equal(0, Butce().getButce(1, 2, false, 0).butceBoyutlari[2].KUL_SIRA_ID);
            // ID 99 matches no figure row, and the failure must also roll back the valid change to
            // row 2, which goes back to 5.
            Assert.Throws<FaultException>(() => Butce().updateButceBirimler(new[] { new ButceDetayBirimSurrogate { ID = 2, DEGER = 20 }, new ButceDetayBirimSurrogate { ID = 99 } }));
            Assert.Equal(new[] { 10.0, 5, 7 }, Rakamlar(r => r.DEGER));
        }

        [Fact]
        public void AUnitUpdateRefreshesTheLinkedBudgetsCurrentPeriodFromTheSalesView()
        {
            // Budget 1 revision 2 is linked to itself: after the save, its DEGER_GD are January's sales of company 1 per store, and the region's their sum.
            Sql("INSERT INTO RENVAREN_BUTCE_LINK_BASLIK (BASLIK_ID, REVIZYON_ID, LINK_BASLIK_ID, LINK_REVIZYON_ID) VALUES (1, 2, 1, 2)");
            // The February row and the company 2 row are outside January and company 1, so their
            // 999s must not appear in any sum.
            Sql("INSERT INTO BUTCE_SATIS (SIRKET_NO, TARIH, BOLGE, MAGAZA, TUTAR) VALUES (1, '2026-01-10', 'B1', 'M1', 100), (1, '2026-01-20', 'B1', 'M2', 30), (1, '2026-02-01', 'B1', 'M1', 999), (2, '2026-01-10', 'B1', 'M1', 999)");
            Call<IServiceButce, int>("Butce", b => { b.updateButceBirimler(new[] { new ButceDetayBirimSurrogate { ID = 2, DEGER = 20 } }); return 0; });
            Assert.Equal(new[] { 10.0, 20, 7 }, Rakamlar(r => r.DEGER));
            // Worked sums: M1 gets 100, M2 gets 30, and region B1 gets 100 + 30 = 130; DEGER
            // itself keeps the value that was just saved.
            Assert.Equal(new[] { 130.0, 100, 30 }, Rakamlar(r => r.DEGER_GD));
            // The previous-period column is not refreshed by this save, so it stays at the seeded
            // 9.
            Assert.Equal(new[] { 9.0, 9, 9 }, Rakamlar(r => r.DEGER_OD));
        }

        [Fact]
        public void AUnitPriceIsRefreshedPerPeriod()
        {
            // A unit price (TUTAR / MIKTAR) over January and February: each period's region row divides that period's sums only.
            Sql("INSERT INTO RENVAREN_BUTCE_DETAY_DONEM (BASLIK_ID, SIRA_ID, DETAY_SIRA_ID, BAS_TARIH, BIT_TARIH) VALUES (1, 2, 1, '2026-02-01', '2026-02-28'), (1, 2, 2, '2026-02-01', '2026-02-28'), (1, 2, 3, '2026-02-01', '2026-02-28')");
            // BIRIMFIYAT divides the sum of PARAM_1 by the sum of PARAM_2 for the same rows, here
            // TUTAR / MIKTAR.
            Sql("INSERT INTO RENVAREN_BUTCE_DEGERLER (ID, TABLE_NAME, FIELD_NAME, GROUP_NAME, FORMUL_TYPE, PARAM_1, PARAM_2) VALUES (2, 'SATIS', 'BF', 'SATIS', 'BIRIMFIYAT', 'TUTAR', 'MIKTAR')");
            Sql("UPDATE RENVAREN_BUTCE_SECILEN_DEGER SET DEGERLER_ID = 2");
            Sql("DELETE FROM RENVAREN_BUTCE_DETAY_BIRIM");
            // Figure rows 1 to 3 are January (period 1) and rows 4 to 6 are February (period 2),
            // in the order B1, M1, M2.
            Sql("INSERT INTO RENVAREN_BUTCE_DETAY_BIRIM (ID, BASLIK_ID, REVIZYON_ID, DETAY_SIRA_ID, DETAY_DONEM_SIRA_ID, DEGERLER_ID) VALUES (1, 1, 2, 1, 1, 2), (2, 1, 2, 2, 1, 2), (3, 1, 2, 3, 1, 2), (4, 1, 2, 1, 2, 2), (5, 1, 2, 2, 2, 2), (6, 1, 2, 3, 2, 2)");
            Sql("INSERT INTO RENVAREN_BUTCE_LINK_BASLIK (BASLIK_ID, REVIZYON_ID, LINK_BASLIK_ID, LINK_REVIZYON_ID) VALUES (1, 2, 1, 2)");
            Sql("INSERT INTO BUTCE_SATIS (SIRKET_NO, TARIH, BOLGE, MAGAZA, TUTAR, MIKTAR) VALUES (1, '2026-01-10', 'B1', 'M1', 100, 10), (1, '2026-01-20', 'B1', 'M2', 30, 3), (1, '2026-02-10', 'B1', 'M1', 60, 2)");
            Call<IServiceButce, int>("Butce", b => { b.updateButceBirimler(new[] { new ButceDetayBirimSurrogate { ID = 2, DEGER = 20 } }); return 0; });
            // January: M1 100/10 = 10, M2 30/3 = 10, B1 130/13 = 10. February: M1 60/2 = 30, B1
            // 60/2 = 30, and M2 has no sales, so 0.
            Assert.Equal(new[] { 10.0, 10, 10, 30, 30, 0 }, Rakamlar(r => r.DEGER_GD));
        }

        [Fact]
        public void ErpIntegrationFillsASeasonBudgetAndSkipsABranchWithoutAFigureRow()
        {
            // Budget of season 5 whose levels hold no season field; store M2 has sales but no figure row.
            Sql("UPDATE RENVAREN_BUTCE_BASLIK SET SEZON_ID = 5");
            // With figure row 3 deleted, Rakamlar returns only B1 and M1, and M2's sale of 30 has
            // no row to go to.
            Sql("DELETE FROM RENVAREN_BUTCE_DETAY_BIRIM WHERE ID = 3");
            Sql("INSERT INTO BUTCE_SATIS (SIRKET_NO, TARIH, BOLGE, MAGAZA, TUTAR) VALUES (1, '2026-01-10', 'B1', 'M1', 100), (1, '2026-01-05', 'B1', 'M2', 30)");
            Erp(ErpEntegrasyonTip.GUNCEL_DONEM_GUNCELLE);
            // The season filter does not drop M1's sale even though no level holds a season field,
            // and the region row ends at 0 rather than the seeded 9.
            Assert.Equal(new[] { 0.0, 100 }, Rakamlar(r => r.DEGER_GD));
        }

        [Fact]
        public void ErpIntegrationFillsTheLeafRowsFromTheSalesViews()
        {
            // Of these rows, only the 2026 January company 1 sales under B1 count for the current
            // period; the 2025 row feeds the previous period.
            Sql("INSERT INTO BUTCE_SATIS (SIRKET_NO, TARIH, BOLGE, MAGAZA, TUTAR) VALUES (1, '2026-01-10', 'B1', 'M1', 100), (1, '2026-01-20', 'B1', 'M1', 50), (1, '2026-01-05', 'B1', 'M2', 30), " +
                "(1, '2026-02-01', 'B1', 'M1', 999), (2, '2026-01-10', 'B1', 'M1', 999), (1, '2026-01-10', 'B2', 'M1', 999), (1, '2025-01-10', 'B1', 'M1', 40)");
            Erp(ErpEntegrasyonTip.GUNCEL_DONEM_GUNCELLE);
            // M1 gets 100 + 50 = 150 and M2 gets 30; the ERP run writes leaf rows only, so the
            // region row is 0.
            Assert.Equal(new[] { 0.0, 150, 30 }, Rakamlar(r => r.DEGER_GD));
            Erp(ErpEntegrasyonTip.ONCEKI_DONEM_GUNCELLE);
            // The previous period is January 2025: M1's 40, and M2 has no sales, so 0.
            Assert.Equal(new[] { 0.0, 40, 0 }, Rakamlar(r => r.DEGER_OD));

            // A weekly budget sums the days of its week (TARIH.HAFTA) in the period's year.
            Sql("UPDATE RENVAREN_BUTCE_BASLIK SET DONEM = 1");
            Sql("UPDATE RENVAREN_BUTCE_DETAY_DONEM SET HAFTA = 2");
            // Both 10 Januaries are in week 2, but only the 2026 one falls in the period's year;
            // 20 January is week 3 and 5 January is week 1.
            Sql("INSERT INTO TARIH (TARIH, HAFTA) VALUES ('2026-01-10', 2), ('2025-01-10', 2), ('2026-01-20', 3), ('2026-01-05', 1)");
            Erp(ErpEntegrasyonTip.GUNCEL_DONEM_GUNCELLE);
            // Only M1's sale of 100 on 2026-01-10 is in week 2 of 2026, so M2 drops to 0.
            Assert.Equal(new[] { 0.0, 100, 0 }, Rakamlar(r => r.DEGER_GD));
        }

        [Fact]
        public void LimitCountsTheRowsOfEveryQuery()
        {
            var limit = new ButceLimit();
            limit.addquery("select ID from RENVAREN_BUTCE_DETAY", new DataPortEntitiesSc());
            limit.addquery("select ID from USER", new DataPortEntitiesSc());
            // The count adds up the rows of all queries: the 3 detail rows seeded by the
            // constructor plus the USER rows must make 4.
            Assert.Equal(4, limit.detaySayisi);
        }

        [Fact]
        public void DynamicClassBuildsATypeWithProperties()
        {
            var dc = new DynamicClass();
            // The three names given to CreateTypeBuilder are used as they stand; the test only
            // needs a type it can finish.
            var tb = dc.CreateTypeBuilder("A", "M", "T");
            dc.CreateAutoImplementedProperty(tb, "ADI", typeof(string));
            // CreateType must come after the properties are added, because the builder cannot be
            // changed once the type is created.
            var o = Activator.CreateInstance(tb.CreateType());
            o.GetType().GetProperty("ADI").SetValue(o, "x");
            // GetPropValue reads the value back by property name, here the "x" set through
            // reflection.
            Assert.Equal("x", DynamicClass.GetPropValue(o, "ADI"));
        }
    }
}
