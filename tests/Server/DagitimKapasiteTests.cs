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
            var satir = new STORE_CPC_PLAN_S { STORE_ID = 1, COMPANY_ID = 1, MATERIAL_ATTRIBUTE1_ID = 2, MATERIAL_ATTRIBUTE2_ID = 3, MATERIAL_ATTRIBUTE3_ID = 4, MERCH_YEAR = 2026, MERCH_WEEK = 12, QTY = 100, SKU_QTY = 10 };
            Assert.False(new DagitimOperasyonlariN(1).findStoreCpcPlan(satir));
            new DagitimOperasyonlariN(1).updateStoreCpcPlan(satir);
            Assert.True(new DagitimOperasyonlariN(1).findStoreCpcPlan(satir));
            satir.QTY = 80;
            satir.SKU_QTY = 8;
            new DagitimOperasyonlariN(1).updateStoreCpcPlan(satir);
            using (var db = new DataPortEntitiesSc())
                Assert.Equal((80, 8), db.STORE_CPC_PLAN.Select(p => new { p.QTY, p.SKU_QTY }).ToArray().Select(p => (p.QTY.Value, p.SKU_QTY.Value)).Single());
            Assert.False(new DagitimOperasyonlariN(1).findStoreCpcPlan(new STORE_CPC_PLAN_S { STORE_ID = 1, COMPANY_ID = 2, MATERIAL_ATTRIBUTE1_ID = 2, MATERIAL_ATTRIBUTE2_ID = 3, MATERIAL_ATTRIBUTE3_ID = 4, MERCH_YEAR = 2026, MERCH_WEEK = 12 }));
            // The initial plans come from the stored procedures INITIAL_STORE_CPC_PLN and INITIAL_CPC_PLN
            // (SQL Server): they stop there.
            Assert.ThrowsAny<Exception>(() => new DagitimOperasyonlariN(1).getInitialStoreCpcPlan(1, 1));
            Assert.ThrowsAny<Exception>(() => new DagitimOperasyonlariN(1).getInitialCpcPlan(1));
        }
    }
}
