/*
 * Tests the store capacity plan of DagitimOperasyonlariN: findStoreCpcPlan looks up a line,
 * updateStoreCpcPlan inserts it or overwrites it, and the getInitial methods build the plan cells.
 * The cells come from the STR_PHYSICAL_CPC capacities, the CALENDAR weeks and the ENUM labels,
 * with any saved STORE_CPC_PLAN quantities merged in. Each test seeds these tables with Sql, then
 * checks the cells it reads back or the STORE_CPC_PLAN rows in the database.
 */
using System;
using System.Linq;
using ElroNor;
using EltevanEntitiyLibrarySc;
using EltevanSurrogateLibrary.Dagitim;
using Xunit;

namespace Tests.Server
{
    public class DagitimKapasiteTests : TestDb
    {
        [Fact]
        public void StoreCapacityPlanLineIsAddedThenOverwritten()
        {
            // The store, company, three attributes, year and week together identify a line; QTY
            // and SKU_QTY are the values being saved.
            var satir = new STORE_CPC_PLAN_S { STORE_ID = 1, COMPANY_ID = 1, MATERIAL_ATTRIBUTE1_ID = 2, MATERIAL_ATTRIBUTE2_ID = 3, MATERIAL_ATTRIBUTE3_ID = 4, MERCH_YEAR = 2026, MERCH_WEEK = 12, QTY = 100, SKU_QTY = 10 };
            Assert.False(new DagitimOperasyonlariN(1).findStoreCpcPlan(satir));
            // No line exists yet, so this update has to insert one.
            new DagitimOperasyonlariN(1).updateStoreCpcPlan(satir);
            Assert.True(new DagitimOperasyonlariN(1).findStoreCpcPlan(satir));
            satir.QTY = 80;
            satir.SKU_QTY = 8;
            // The second update must overwrite the existing line; the Single below fails if a
            // second row was added.
            new DagitimOperasyonlariN(1).updateStoreCpcPlan(satir);
            using (var db = new DataPortEntitiesSc())
                Assert.Equal((80, 8), db.STORE_CPC_PLAN.Select(p => new { p.QTY, p.SKU_QTY }).ToArray().Select(p => (p.QTY.Value, p.SKU_QTY.Value)).Single());
            // Changing only COMPANY_ID finds nothing, so the company is part of the lookup key.
            Assert.False(new DagitimOperasyonlariN(1).findStoreCpcPlan(new STORE_CPC_PLAN_S { STORE_ID = 1, COMPANY_ID = 2, MATERIAL_ATTRIBUTE1_ID = 2, MATERIAL_ATTRIBUTE2_ID = 3, MATERIAL_ATTRIBUTE3_ID = 4, MERCH_YEAR = 2026, MERCH_WEEK = 12 }));
        }

        [Fact]
        public void CapacityPlanListsTheCellsOfTheStoreCapacitiesWithTheSavedLines()
        {
            // Store 2 of brand 4 has a capacity for women (21) in main groups 31 and 32; one product type (51), two weeks.
            Sql("INSERT INTO ENUM_MASTER (ID, CODE) VALUES (1, 'BRAND'), (2, 'GENDER'), (3, 'MAINGROUP'), (5, 'PRODUCTTYPE')");
            // Each master has one value, except MAINGROUP, which has two (31 and 32).
            Sql("INSERT INTO ENUM_DETAIL (MASTER_ID, VALUE_ID, VALUE_DISPLAY) VALUES (1, 4, 'Marka'), (2, 21, 'Kadın'), (3, 31, 'Elbise'), (3, 32, 'Etek'), (5, 51, 'Giyim')");
            Sql("INSERT INTO STORE (ID, CODE, NAME, STOREBRAND_ID) VALUES (2, 'S2', 'Mağaza 2', 4)");
            Sql("INSERT INTO STR_PHYSICAL_CPC (STORE_ID, MATERIAL_ENUM1_VALUE_ID, MATERIAL_ENUM2_VALUE_ID, PRODUCT_QTY) VALUES (2, 21, 31, 100), (2, 21, 32, 50)");
            Sql("INSERT INTO CALENDAR (DATE, MERCH_WEEK, MERCH_YEAR, MONTH, MONTH_NAME) VALUES ('2026-03-02', 10, 2026, 3, 'Mart'), ('2026-03-09', 11, 2026, 3, 'Mart')");
            var d = new DagitimOperasyonlariN(1);
            // Store 2's cells come one per calendar week. Each cell's capacity adds up the main
            // groups: 100 + 50 = 150. QTY is 0 while no line is saved.
            var hucre = d.getInitialStoreCpcPlan(1, 2);
            // In a store cell, attribute 3 is the brand, attribute 1 the product type and
            // attribute 2 the gender.
            Assert.Equal(new[] { "10:Marka/Giyim/Kadın:150:0", "11:Marka/Giyim/Kadın:150:0" }, hucre.Select(h => h.MERCH_WEEK + ":" + h.MATERIAL_ATTRIBUTE3_VAL + "/" +
                h.MATERIAL_ATTRIBUTE1_VAL + "/" + h.MATERIAL_ATTRIBUTE2_VAL + ":" + h.CPC_LIMIT + ":" + h.QTY));
            hucre[1].QTY = 30;
            hucre[1].SKU_QTY = 3;
            d.updateStoreCpcPlan(hucre[1]);
            // A new object reads week 11's saved 30, so the value comes from the database, and
            // week 10 stays 0.
            Assert.Equal(new int?[] { 0, 30 }, new DagitimOperasyonlariN(1).getInitialStoreCpcPlan(1, 2).Select(h => h.QTY));
            // The company-wide plan splits by main group as well: 2 groups × 2 weeks give 4 cells,
            // and attribute 3 holds the group name.
            Assert.Equal(new[] { "S2:Elbise:10", "S2:Elbise:11", "S2:Etek:10", "S2:Etek:11" },
                d.getInitialCpcPlan(1).Select(h => h.STORE_CODE + ":" + h.MATERIAL_ATTRIBUTE3_VAL + ":" + h.MERCH_WEEK));
        }

        [Fact]
        public void StorePlanSavesOntoTheLineItShows()
        {
            // Store 1's cells of weeks 10 and 11; week 10 has a line without a store (shown for store 1), week 11 one of company 2.
            Sql("INSERT INTO ENUM_MASTER (ID, CODE) VALUES (1, 'BRAND'), (2, 'GENDER'), (5, 'PRODUCTTYPE')");
            Sql("INSERT INTO ENUM_DETAIL (MASTER_ID, VALUE_ID, VALUE_DISPLAY) VALUES (1, 4, 'Marka'), (2, 21, 'Kadın'), (5, 51, 'Giyim')");
            Sql("INSERT INTO STORE (ID, CODE, NAME, STOREBRAND_ID) VALUES (1, 'S1', 'Mağaza 1', 4)");
            Sql("INSERT INTO STR_PHYSICAL_CPC (STORE_ID, MATERIAL_ENUM1_VALUE_ID, MATERIAL_ENUM2_VALUE_ID, PRODUCT_QTY) VALUES (1, 21, 31, 100)");
            Sql("INSERT INTO CALENDAR (DATE, MERCH_WEEK, MERCH_YEAR, MONTH, MONTH_NAME) VALUES ('2026-03-02', 10, 2026, 3, 'Mart'), ('2026-03-09', 11, 2026, 3, 'Mart')");
            // The week 10 line has no store, and the week 11 line belongs to company 2, not the
            // company 1 asked for.
            Sql("INSERT INTO STORE_CPC_PLAN (COMPANY_ID, STORE_ID, MATERIAL_ATTRIBUTE1_ID, MATERIAL_ATTRIBUTE2_ID, MATERIAL_ATTRIBUTE3_ID, MERCH_YEAR, MERCH_WEEK, QTY, SKU_QTY) " +
                "VALUES (1, NULL, 51, 21, 4, 2026, 10, 7, 1), (2, 1, 51, 21, 4, 2026, 11, 5, 1)");
            var hucre = new DagitimOperasyonlariN(1).getInitialStoreCpcPlan(1, 1);
            // The store-less company 1 line gives week 10 its 7; company 2's line is ignored, so
            // week 11 shows 0.
            Assert.Equal(new int?[] { 7, 0 }, hucre.Select(h => h.QTY));
            hucre[0].QTY = 9;
            hucre[1].QTY = 6;
            // Saving the week 10 cell updates the store-less line it was read from instead of
            // adding a store 1 line.
            new DagitimOperasyonlariN(1).updateStoreCpcPlan(hucre[0]);
            // Week 11 had no company 1 line, so this save inserts one, and company 2's line is
            // left at 5.
            new DagitimOperasyonlariN(1).updateStoreCpcPlan(hucre[1]);
            Assert.Equal(new int?[] { 9, 6 }, new DagitimOperasyonlariN(1).getInitialStoreCpcPlan(1, 1).Select(h => h.QTY));
            using (var db = new DataPortEntitiesSc())
                Assert.Equal(new[] { "1::10:9", "1:1:11:6", "2:1:11:5" }, db.STORE_CPC_PLAN.ToArray().Select(p => p.COMPANY_ID + ":" + p.STORE_ID + ":" + p.MERCH_WEEK + ":" + p.QTY).OrderBy(x => x));
        }
    }
}
