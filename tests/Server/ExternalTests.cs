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
        private class Kontrolcu : BaseExternalController
        {
            public Kontrolcu(int user_id) : base(user_id) { }
            public long Tedarikci => supplierId;
            public int Sirket => company_id;
        }

        /// <summary>User 2 has no company and is supplier 5, of company 3; user 1 (admin) keeps company 1.</summary>
        public ExternalTests()
        {
            Sql("INSERT INTO USER (ID, CODE, NAME, ATTRIBUTE1) VALUES (2, 'SUP', 'Supplier', 5)");
            Sql("INSERT INTO SUPPLIER (ID, COMPANY_ID) VALUES (5, 3), (6, 3)");
        }

        [Fact]
        public void AUserWithoutCompanyTakesItsSuppliersCompany()
        {
            Assert.Equal((5L, 3), (new Kontrolcu(2).Tedarikci, new Kontrolcu(2).Sirket));
            Assert.Equal((0L, 1), (new Kontrolcu(1).Tedarikci, new Kontrolcu(1).Sirket));
            Assert.Equal((0L, 0), (new Kontrolcu(9).Tedarikci, new Kontrolcu(9).Sirket));
            Assert.Equal(5, new ExternalScm(2).getSupplierIdExternal().ID);
        }

        [Fact]
        public void SupplierSeesItsOwnOptionsPlansAndConsumption()
        {
            Sql("INSERT INTO CALENDAR (DATE, MERCH_WEEK, MERCH_YEAR) VALUES ('2026-03-02', 10, 2026), ('2026-03-03', 10, 2026)");
            Assert.Equal(new DateTime(2026, 3, 2), new ExternalScm(2).getCalendarMondayInWeek(10, 2026));
            Assert.Equal(DateTime.MinValue, new ExternalScm(2).getCalendarMondayInWeek(11, 2026));

            Sql("INSERT INTO MATERIAL_OPTION (ID, SEASON_ID, SUPPLIER_ID) VALUES (1, 7, 5), (2, 7, 6), (3, 8, 5)");
            Assert.Equal(1, new ExternalScm(2).getSupplierOptions(7).Single().ID);

            Sql("INSERT INTO PLN_PLAN (SEZON_ID, SAFHA_ID, VERSION_ID, OPTION_ID, TEDARIKCI_ID, COMPANY_ID, YEAR, WEEK, MIKTAR) VALUES " +
                "(7, 1, 1, 1, 5, 3, 2026, 10, 4), (7, 1, 1, 1, 5, 3, 2026, 10, 6), (7, 1, 1, 2, 6, 3, 2026, 10, 1), (7, 1, 1, 3, 5, 3, 2026, 11, 2), (7, 2, 1, 1, 5, 3, 2026, 10, 9)");
            Assert.Equal(new[] { 10m, 2 }, new ExternalScm(2).getOptionGroup(1, 10, 1, 7, 1, 3).Select(p => p.MIKTAR));
            Assert.Equal(new[] { 2m }, new ExternalScm(2).getOptionGroup(2, 2, 1, 7, 1, 3).Select(p => p.MIKTAR));

            var kayit = new CONSUMPTION_S { MASTER = new CONSUMPTION_MASTER { SUPPLIER_ID = 5, SEASON_ID = 7 }, DETAILS = new List<CONSUMPTION_DETAIL_S> { new CONSUMPTION_DETAIL_S { OPTION_ID = 1, QUANTITY = 2.5 } } };
            long id = new ExternalScm(2).insertConsumptionExt(kayit);
            kayit.DETAILS[0].QUANTITY = 3;
            Assert.Equal(id, new ExternalScm(2).insertConsumptionExt(kayit));
            Assert.Equal(3, new ExternalScm(2).fill(7).Single().QUANTITY);
        }

        [Fact]
        public void StoredProcedureReportsStopAtExec()
        {
            var scm = new ExternalScm(2);
            foreach (Action a in new Action[] { () => scm.GetPlanList(7, false, 1), () => scm.getOptionSafhaPath(7, 1), () => scm.getSupplierSelfReport(7, 5, 1), () => scm.getSafhaPositionsExternal(7, 1, "O") })
                Assert.Contains("EXEC", Assert.ThrowsAny<Exception>(a).Message);
        }

        [Fact]
        public void RecordsAreMatchedThroughEnumTables()
        {
            Sql("INSERT INTO ENUM_MASTER (ID, ENUM_TABLE_NAME) VALUES (1, 'BRAND')");
            var remote = new ExternalRemoteData(2);
            var sonuc = remote.MatchTwoRecord(new List<MATCHING_S> { new MATCHING_S { TABLE_NAME = "BRAND", PRINCIPAL_ID = 4, MATCH_ID = 40, NOTE = "B4" }, new MATCHING_S { TABLE_NAME = "NONE" } });
            Assert.Equal(new[] { true, false }, sonuc.Select(r => r.RSLT));
            Assert.False(remote.MatchTwoRecord(new List<MATCHING_S> { new MATCHING_S { TABLE_NAME = "BRAND", PRINCIPAL_ID = 4, MATCH_ID = 40 } }).Single().RSLT);

            foreach (var (c, id) in new[] { ("ID", "4"), ("MATCHID", "40"), ("CODE", "B4") })
                Assert.Equal((4L, 40L), (remote.getMatch(c, "BRAND", id).PRINCIPAL_ID, remote.getMatch(c, "BRAND", id).MATCH_ID));
            Assert.Empty(remote.getMatchingList("ID", "OTHER", new List<string> { "4" }));
        }

        [Fact]
        public void RemoteUsersAndRawQueries()
        {
            var remote = new ExternalRemoteData(1);
            long id = remote.UpdateRemoteUser(new USER { CODE = "R1", NAME = "Remote", ATTRIBUTE1 = 8 });
            Assert.Equal(id, remote.UpdateRemoteUser(new USER { CODE = "R1", NAME = "Renamed", ATTRIBUTE1 = 9 }));
            Assert.Equal("Renamed", new ExternalRemoteData(1).GetUserWithAttribute(9).NAME);

            var satirlar = remote.GetWSData("", "select CODE, ATTRIBUTE1 from USER order by ID");
            Assert.Equal(new[] { "ADMIN", "SUP", "R1" }, satirlar.Select(s => s.Val1));
            Assert.Equal(("9", ""), (satirlar[2].Val2, satirlar[2].Val3));
        }
    }
}
