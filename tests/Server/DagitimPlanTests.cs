/*
 * Seeds a distribution plan and checks it through DagitimOperasyonlariN and GenelOperasyonlarN.
 * Plan fills the test database with a season around a given day, a company, a main group, a store
 * group, an option with one product, that day's calendar month and a sending limit. The first test
 * imports product life rows, fills the initial plan from the sending limit, moves a shipping date
 * and reads each result back through the operations' own getters. The second test shows that a
 * store capacity-plan group import writes nothing until every row of the sheet resolves.
 */
using System;
using System.Globalization;
using System.Linq;
using CydeMex;
using ElroNor;
using EltevanSurrogateLibrary.Dagitim;
using Xunit;

namespace Tests.Server
{
    public class DagitimPlanTests : TestDb
    {
        // Season S26 (1) around the day, main group 19 (TSHIRT), option OPT1 (5) in store group NORTH (3),
        // the day's month in the calendar (100: its first day) with a sending limit of 30 for company 2.
        internal static void Plan(DateTime gun)
        {
            // The season runs from 90 days before to 90 days after the given day, so that day
            // falls inside it.
            Sql("INSERT INTO SEASON (ID, CODE, H_PPW, SHELF_LIFE, SALES_MIN_RULE, VSP, STARTDATE, ENDDATE) VALUES (1, 'S26', 0, 0, 0, 0, {0}, {1})", gun.AddDays(-90), gun.AddDays(90));
            Sql("INSERT INTO COMPANY (ID, CODE, NAME) VALUES (2, 'C2', 'Company 2')");
            Sql("INSERT INTO ENUM_MASTER (ID, CODE) VALUES (40, 'MAINGROUP'), (41, 'STOREGROUP')");
            Sql("INSERT INTO ENUM_DETAIL (MASTER_ID, VALUE_ID, CODE, VALUE_DISPLAY) VALUES (40, 19, 'TS', 'TSHIRT'), (41, 3, 'N', 'NORTH')");
            Sql("INSERT INTO MATERIAL_OPTION (ID, CODE, SEASON_ID, SUPPLIER_ID) VALUES (5, 'OPT1', 1, 0)");
            Sql("INSERT INTO MATERIAL_PRODUCT (ID, CODE, OPTION_ID, MAINGROUP_ID) VALUES (50, 'P1', 5, 19)");
            // Taking the month name in the Turkish culture lets it match the sheet's "AY" column
            // and the name that getCid looks up ("Aralık" for the day the test uses).
            string ay = gun.ToString("MMMM", CultureInfo.CreateSpecificCulture("tr"));
            // Row 100 is the first of the month and row 101 is the day itself, with the same month
            // name and year. getCid returns 100, the first-day row.
            Sql("INSERT INTO CALENDAR (ID, DATE, MONTH_NAME, YEAR) VALUES (100, {0}, {2}, {3}), (101, {1}, {2}, {3})", new DateTime(gun.Year, gun.Month, 1), gun.Date, ay, gun.Year);
            Sql("INSERT INTO SENDING_LIMIT (ID, COMPANY_ID, SEASON_ID, PERIOD_TYPE) VALUES (7, 2, 1, 1)");
            // The limit gives group 19 a maximum of 30 in calendar row 100. This is the
            // INI_PLN_QTY the test expects after update_IniPlnQty.
            Sql("INSERT INTO SENDING_LIMIT_DETAIL (MASTER_ID, MAINGROUP_ID, CALENDAR_ID, MAX_QTY) VALUES (7, 19, 100, 30)");
            Sql("UPDATE USER SET COMPANY_ID = 2");
        }

        [Fact]
        public void ProductLifeImportThenPlanWithinTheSendingLimit()
        {
            Plan(new DateTime(2026, 12, 15));
            var dagitim = new DagitimOperasyonlariN(1);
            // The second data row names option NONE, which is not seeded, and is reported as row
            // 2. The first row is still written: getProductLife later finds exactly one row.
            var hatalar = dagitim.importProductLife(new[] {
                new object[] { "SEZON", "AY", "GRUP", "OPTION", "MAĞAZA", "İLK", "ÇIKIŞ", "MIN", "MAX", "SİPARİŞ", "D", "M", "S", "DAĞITIM" },
                new object[] { "S26", "Aralık", "TSHIRT", "OPT1", "NORTH", "15.12.2026", "01.03.2027", 10, 40, 50, 0, 0, 0, 0 },
                new object[] { "S26", "Aralık", "TSHIRT", "NONE", "NORTH", "15.12.2026", "01.03.2027", 10, 40, 50, 0, 0, 0, 0 } }, 1);
            Assert.Equal(new[] { "2. satırda hata! OPTION kayıtlı değil." }, hatalar);

            Assert.Equal(19, new GenelOperasyonlarN(1).getMaingroupListbySeason(1).Single().ID);
            long cid = new GenelOperasyonlarN(1).getCid("2026", "Aralık");
            Assert.Equal(100, cid);
            dagitim.update_IniPlnQty(2, 1, 19, cid);
            var satir = dagitim.getInitialDstPln(1, 2, 19).Single();
            Assert.Equal(("OPT1", "NORTH", "Aralık", 30), (satir.OPTION_NAME, satir.STORE_GROUP, satir.MONTH_NAME, satir.INI_PLN_QTY));

            dagitim.updateSevkTarih(new DateTime(2027, 1, 4), "OPT1");
            Assert.Equal(new DateTime(2027, 1, 4), dagitim.getProductLife(1, 2).Single().START_DATE);
            Assert.Equal("TSHIRT", dagitim.getSendingLimit(2, 1, 19).Single().MAINGROUP);
        }

        [Fact]
        public void CapacityPlanGroupImportWritesOnlyWhenEveryRowIsKnown()
        {
            Sql("INSERT INTO ENUM_MASTER (ID, CODE) VALUES (50, 'BRAND'), (51, 'MAINGROUP'), (52, 'PRODUCTTYPE'), (53, 'GENDER')");
            Sql("INSERT INTO ENUM_DETAIL (MASTER_ID, VALUE_ID, CODE) VALUES (50, 4, 'B4'), (51, 19, 'TS'), (52, 7, 'UST'), (53, 8, 'K')");
            Sql("INSERT INTO STORE (ID, CODE, NAME) VALUES (1, 'S1', 'Store one')");
            var baslik = new object[] { "MARKA", "ÜST GRUP", "CİNSİYET", "GRUP", "YIL", "AY", "HAFTA", "MAĞAZA", "MAĞAZA KOD", "SKU", "ADET" };
            var dagitim = new DagitimOperasyonlariN(1);
            // Row 2's store code S9 is unknown, and the message carries the code in parentheses.
            Assert.Equal(new[] { "2. satırda hata! MAĞAZA KOD kayıtlı değil. (S9)" }, dagitim.importGrStoreCpcPlan(new[] { baslik,
                new object[] { "B4", "UST", "K", "TS", 2026, "Aralık", 50, "Store one", "S1", 2, 10 },
                new object[] { "B4", "UST", "K", "TS", 2026, "Aralık", 50, "Store nine", "S9", 2, 10 } }));
            // Although its first row was valid, the failed sheet left no plan. The key is brand 4,
            // product type 7, gender 8 and group 19, read from the enum codes in the sheet.
            Assert.False(dagitim.findStoreCpcPlan(new STORE_CPC_PLAN_S { COMPANY_ID = 4, STORE_ID = 1, MATERIAL_ATTRIBUTE1_ID = 7, MATERIAL_ATTRIBUTE2_ID = 8, MATERIAL_ATTRIBUTE3_ID = 19, MERCH_YEAR = 2026, MERCH_WEEK = 50 }));
            Assert.Equal(new[] { "İçe aktarım başarılı." }, dagitim.importGrStoreCpcPlan(new[] { baslik, new object[] { "B4", "UST", "K", "TS", 2026, "Aralık", 50, "Store one", "S1", 2, 10 } }));
            Assert.True(dagitim.findStoreCpcPlan(new STORE_CPC_PLAN_S { COMPANY_ID = 4, STORE_ID = 1, MATERIAL_ATTRIBUTE1_ID = 7, MATERIAL_ATTRIBUTE2_ID = 8, MATERIAL_ATTRIBUTE3_ID = 19, MERCH_YEAR = 2026, MERCH_WEEK = 50 }));
        }
    }
}
