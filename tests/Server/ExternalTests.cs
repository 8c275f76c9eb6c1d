/*
 * Exercises the supplier-facing classes against seeded users, suppliers, calendars, options, plans
 * and purchase orders. The user ID passed to a constructor resolves to a supplier and a company,
 * and ExternalScm results are expected to be limited to that supplier. The tests cover calendar
 * lookups, option and plan queries, and consumption saves that update an existing record. They
 * also cover stored-procedure reports built from plans and order movements, record matching
 * through enum tables, remote user upserts and raw query rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EltevanEntitiyLibrarySc;
using EltevanSurrogateLibrary.TedarikZinciri;
using ExternalBusiness;
using PeradessSurrogateLibrary;
using Xunit;

namespace Tests.Server
{
    public class ExternalTests : TestDb
    {
        /// <summary>
        /// Only exposes the protected supplierId and company_id that BaseExternalController fills
        /// in from the user ID.
        /// </summary>
        private class Kontrolcu : BaseExternalController
        {
            public Kontrolcu(int user_id) : base(user_id) { }
            public long Tedarikci => supplierId;
            public int Sirket => company_id;
        }

        /// <summary>User 2 has no company and is supplier 5, of company 3; user 1 (admin) keeps company 1.</summary>
        public ExternalTests()
        {
            // ATTRIBUTE1 = 5 ties user 2 to supplier 5. Supplier 6 shares company 3, which lets
            // the scoping checks tell the two suppliers apart.
            Sql("INSERT INTO USER (ID, CODE, NAME, ATTRIBUTE1) VALUES (2, 'SUP', 'Supplier', 5)");
            Sql("INSERT INTO SUPPLIER (ID, COMPANY_ID) VALUES (5, 3), (6, 3)");
        }

        [Fact]
        public void AUserWithoutCompanyTakesItsSuppliersCompany()
        {
            Assert.Equal((5L, 3), (new Kontrolcu(2).Tedarikci, new Kontrolcu(2).Sirket));
            Assert.Equal((0L, 1), (new Kontrolcu(1).Tedarikci, new Kontrolcu(1).Sirket));
            // User 9 does not exist, so both values stay 0.
            Assert.Equal((0L, 0), (new Kontrolcu(9).Tedarikci, new Kontrolcu(9).Sirket));
            Assert.Equal(5, new ExternalScm(2).getSupplierIdExternal().ID);
        }

        [Fact]
        public void SupplierSeesItsOwnOptionsPlansAndConsumption()
        {
            Sql("INSERT INTO CALENDAR (DATE, MERCH_WEEK, MERCH_YEAR) VALUES ('2026-03-02', 10, 2026), ('2026-03-03', 10, 2026)");
            // Both calendar rows fall in week 10 of 2026 and the earlier one, 2026-03-02, is
            // expected. A week with no rows gives DateTime.MinValue.
            Assert.Equal(new DateTime(2026, 3, 2), new ExternalScm(2).getCalendarMondayInWeek(10, 2026));
            Assert.Equal(DateTime.MinValue, new ExternalScm(2).getCalendarMondayInWeek(11, 2026));

            Sql("INSERT INTO MATERIAL_OPTION (ID, SEASON_ID, SUPPLIER_ID) VALUES (1, 7, 5), (2, 7, 6), (3, 8, 5)");
            // Option 2 belongs to supplier 6 and option 3 to season 8, which leaves only option 1.
            Assert.Equal(1, new ExternalScm(2).getSupplierOptions(7).Single().ID);

            Sql("INSERT INTO PLN_PLAN (SEZON_ID, SAFHA_ID, VERSION_ID, OPTION_ID, TEDARIKCI_ID, COMPANY_ID, YEAR, WEEK, MIKTAR) VALUES " +
                "(7, 1, 1, 1, 5, 3, 2026, 10, 4), (7, 1, 1, 1, 5, 3, 2026, 10, 6), (7, 1, 1, 2, 6, 3, 2026, 10, 1), (7, 1, 1, 3, 5, 3, 2026, 11, 2), (7, 2, 1, 1, 5, 3, 2026, 10, 9)");
            // The 10 equals supplier 5's two option-1 rows of week 10 (4 + 6), and the 2 is its
            // option-3 row of week 11. Supplier 6's row and the phase-2 row of 9 are not in the
            // result.
            Assert.Equal(new[] { 10m, 2 }, new ExternalScm(2).getOptionGroup(1, 10, 1, 7, 1, 3).Select(p => p.MIKTAR));
            Assert.Equal(new[] { 2m }, new ExternalScm(2).getOptionGroup(2, 2, 1, 7, 1, 3).Select(p => p.MIKTAR));

            var kayit = new CONSUMPTION_S { MASTER = new CONSUMPTION_MASTER { SUPPLIER_ID = 5, SEASON_ID = 7 }, DETAILS = new List<CONSUMPTION_DETAIL_S> { new CONSUMPTION_DETAIL_S { OPTION_ID = 1, QUANTITY = 2.5 } } };
            long id = new ExternalScm(2).insertConsumptionExt(kayit);
            kayit.DETAILS[0].QUANTITY = 3;
            // Saving again with the same master returns the same ID and replaces the detail's
            // quantity, so fill shows one detail of 3 rather than two.
            Assert.Equal(id, new ExternalScm(2).insertConsumptionExt(kayit));
            Assert.Equal(3, new ExternalScm(2).fill(7).Single().QUANTITY);

            // A record naming another supplier is kept for the logged-in one.
            kayit.MASTER.SUPPLIER_ID = 6;
            // Even with supplier 6 named, the same ID comes back and the single detail now holds
            // 4.
            kayit.DETAILS[0].QUANTITY = 4;
            Assert.Equal(id, new ExternalScm(2).insertConsumptionExt(kayit));
            Assert.Equal(4, new ExternalScm(2).fill(7).Single().QUANTITY);
        }

        [Fact]
        public void StoredProcedureReportsAnswerFromPlansAndPurchaseOrders()
        {
            // Option O1 (style 9) of supplier 5 passes phases 1, 2 and 3; its order line of 10 moved 6 on to phase 2 and 2 of them on to 3.
            Sql("INSERT INTO MATERIAL_OPTION (ID, CODE, STYLE_ID, SEASON_ID, SUPPLIER_ID) VALUES (1, 'O1', 9, 7, 5)");
            Sql("INSERT INTO MATERIAL_PRODUCT (ID, CODE, OPTION_ID) VALUES (11, 'P11', 1)");
            Sql("INSERT INTO PLN_PLAN (SEZON_ID, SAFHA_ID, VERSION_ID, OPTION_ID, TEDARIKCI_ID, COMPANY_ID, YEAR, WEEK, MIKTAR) VALUES " +
                "(7, 1, 1, 1, 5, 3, 2026, 10, 10), (7, 2, 1, 1, 5, 3, 2026, 12, 10), (7, 3, 1, 1, 5, 3, 2026, 14, 4), (7, 3, 1, 1, 5, 3, 2026, 15, 6)");
            Sql("INSERT INTO SCM_PO_DETAIL (ID, PRODUCT_ID, SAS_DETAIL_ID, PO_TYPE, PO_DATE, QUANTITY) VALUES (1, 11, 8, 'FIRST', '2026-02-01 00:00:00', 10)");
            // Of the 10 ordered, 6 moved from phase 1 to phase 2, and 2 of those moved on to phase
            // 3. That leaves 6 − 2 = 4 in phase 2, the QUANTITY expected below, with phase 3 as
            // its target.
            Sql("INSERT INTO SCM_PO_MOVEMENT (PO_DETAIL_ID, SOURCE_PHASE_ID, TARGET_PHASE_ID, QUANTITY) VALUES (1, 1, 2, 6), (1, 2, 3, 2)");
            var scm = new ExternalScm(2);
            var konum = scm.getSafhaPositionsExternal(7, 2, "O1").Single();
            // PO_TYPE 'FIRST' comes back as 1, SASDETAILID is SAS_DETAIL_ID 8, and ORDER_TOTAL is
            // the order line's 10.
            Assert.Equal((11L, 3L, 4.0, 10.0, 8L, 1), (konum.PRODUCT_ID, konum.TARGET_SAFHA_ID, konum.QUANTITY, konum.ORDER_TOTAL, konum.SASDETAILID, konum.PO_TYPE));
            // Phase 3 has 4 in week 14 and 6 in week 15, so the path shows its first week with the
            // sum 10.
            Assert.Equal(new[] { "1:2026/10:10", "2:2026/12:10", "3:2026/14:10" }, scm.getOptionSafhaPath(7, 1).Select(p => p.SAFHA_ID + ":" + p.YEAR + "/" + p.WEEK + ":" + p.MIKTAR));
            // DONE_QUANTITY is what moved out of each phase: 6 from phase 1, 2 from phase 2 and
            // none from phase 3.
            Assert.Equal(new[] { "O1:1:10:6", "O1:2:10:2", "O1:3:10:0" }, scm.getSupplierSelfReport(7, 5, 9).Select(p => p.OPTION_CODE + ":" + p.SAFHA_ID + ":" + p.PLAN_QUANTITY + ":" + p.DONE_QUANTITY));
            Assert.Equal((5L, 1), scm.GetPlanList(7, false, 1).Select(p => (p.SUPPLIER_ID, p.VERSION_ID)).Single());
        }

        [Fact]
        public void RecordsAreMatchedThroughEnumTables()
        {
            Sql("INSERT INTO ENUM_MASTER (ID, ENUM_TABLE_NAME) VALUES (1, 'BRAND')");
            var remote = new ExternalRemoteData(2);
            var sonuc = remote.MatchTwoRecord(new List<MATCHING_S> { new MATCHING_S { TABLE_NAME = "BRAND", PRINCIPAL_ID = 4, MATCH_ID = 40, NOTE = "B4" }, new MATCHING_S { TABLE_NAME = "NONE" } });
            // NONE has no ENUM_MASTER row, so only the BRAND pair is matched.
            Assert.Equal(new[] { true, false }, sonuc.Select(r => r.RSLT));
            // Matching the same BRAND pair 4/40 a second time reports false.
            Assert.False(remote.MatchTwoRecord(new List<MATCHING_S> { new MATCHING_S { TABLE_NAME = "BRAND", PRINCIPAL_ID = 4, MATCH_ID = 40 } }).Single().RSLT);

            // The match is found by principal ID or match ID, and the CODE lookup finds it through
            // the NOTE value B4 given when it was saved.
            foreach (var (c, id) in new[] { ("ID", "4"), ("MATCHID", "40"), ("CODE", "B4") })
                Assert.Equal((4L, 40L), (remote.getMatch(c, "BRAND", id).PRINCIPAL_ID, remote.getMatch(c, "BRAND", id).MATCH_ID));
            Assert.Empty(remote.getMatchingList("ID", "OTHER", new List<string> { "4" }));
        }

        [Fact]
        public void RemoteUsersAndRawQueries()
        {
            var remote = new ExternalRemoteData(1);
            long id = remote.UpdateRemoteUser(new USER { CODE = "R1", NAME = "Remote", ATTRIBUTE1 = 8 });
            // A second call with the same CODE updates that user and returns the same ID.
            Assert.Equal(id, remote.UpdateRemoteUser(new USER { CODE = "R1", NAME = "Renamed", ATTRIBUTE1 = 9 }));
            Assert.Equal("Renamed", new ExternalRemoteData(1).GetUserWithAttribute(9).NAME);

            // Rows come back in query order, with the admin user first. Val1 and Val2 hold the two
            // selected columns as text, and Val3 has no column behind it, so it is empty.
            var satirlar = remote.GetWSData("", "select CODE, ATTRIBUTE1 from USER order by ID");
            Assert.Equal(new[] { "ADMIN", "SUP", "R1" }, satirlar.Select(s => s.Val1));
            Assert.Equal(("9", ""), (satirlar[2].Val2, satirlar[2].Val3));
        }
    }
}
