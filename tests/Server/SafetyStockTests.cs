/*
 * Checks that CalculateSafetyStock for season 2 turns the period's sales into a daily rate and
 * multiplies it by each rule's minimum and maximum days. Where a rule names an equivalent product,
 * that product's sales are used.
 */
using System;
using System.Linq;
using ElroNor;
using Xunit;

namespace Tests.Server
{
    public class SafetyStockTests : TestDb
    {
        [Fact]
        public void SafetyStockComesFromThePeriodsSalesOrTheEquivalents()
        {
            Sql("INSERT INTO CALENDAR (DATE, MERCH_WEEK) VALUES ('2025-03-03 00:00:00', 10), ('2025-03-10 00:00:00', 11), ('2025-04-07 00:00:00', 15)");
            Sql("INSERT INTO SEASON_SALES (PRODUCT_ID, WH_ID, SALES_WEEK, THREFORE, QTY, QTYLY) VALUES (1, 1, 10, 0, 20, 0), (1, 2, 11, 0, 10, 0), (1, 1, 15, 0, 99, 0)");
            // Week 15's 99 lies past 2025-03-10 and product 3's rule is for season 3, so neither
            // counts. At 3 a day, 7 and 14 days give 21 and 42, and product 2's SALES_QTY_MIN of
            // 40 is above 21.
            Sql("INSERT INTO SAFETYSTOCK_RULES (COMPANY_ID, SEASON_ID, PRODUCT_ID, SAME_PRODUCT_ID, SALES_QTY_MIN, ENOUGH_DAYS_MIN, ENOUGH_DAYS_MAX) VALUES (1, 2, 1, 0, 0, 7, 14), (1, 2, 2, 1, 40, 7, 14), (1, 3, 3, 0, 0, 7, 14)");

            // 30 sold over the 10 days of weeks 10 and 11: 3 a day.
            var ss = new DagitimOperasyonlariN(1).CalculateSafetyStock(2, new DateTime(2025, 3, 1), new DateTime(2025, 3, 10));
            Assert.Equal(new[] { 1L, 2L }, ss.Select(s => s.PRODUCT_ID));
            Assert.Equal((30L, 21L, 42L), (ss[0].SALES_QTY, ss[0].SS_MIN, ss[0].SS_MAX));
            // Product 2 has no sales of its own and takes its equivalent's; its minimum quantity wins.
            Assert.Equal((1L, 40L, 42L), (ss[1].SALES_PRODUCT_ID, ss[1].SS_MIN, ss[1].SS_MAX));
        }
    }
}
