/*
 * Exercises the quality-control controllers: test-info masters with their details, inline
 * inspections tied to the user given to the constructor, and preference reads. Reads go through
 * new controller instances, so each value checked is what was stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EltevanEntitiyLibrarySc;
using EltevanSurrogateLibrary.TedarikZinciri;
using RenleRel.Qc;
using Xunit;

namespace Tests.Server
{
    public class QcTests : TestDb
    {
        [Fact]
        public void TestInfoMasterAndDetails()
        {
            var qc = new QcInfoController();
            // insertMaster returns the generated ID, which the details then reference through
            // MASTER_ID.
            long id = qc.insertMaster(new QC_TESTINFO_MASTER { CODE = "T1", NAME = "Seam" });
            Assert.True(id > 0);
            qc.insertDetails(new List<QC_TESTINFO_DETAIL>
            {
                new QC_TESTINFO_DETAIL { MASTER_ID = id, DETAIL_ID = 1, NAME = "a", DESCRIPTION = "first" },
                new QC_TESTINFO_DETAIL { MASTER_ID = id, DETAIL_ID = 2, NAME = null, DESCRIPTION = "second" },
            });
            var read = new QcInfoController().get((int)id);
            Assert.Equal("Seam", read.master.NAME);
            // A null NAME is read back as an empty string.
            Assert.Equal(new[] { "a", "" }, read.details.OrderBy(d => d.DETAIL_ID).Select(d => d.NAME));
            Assert.Equal(2, new QcInfoController().getDetails().Count);

            new QcInfoController().updateMaster(new QC_TESTINFO_MASTER { ID = id, CODE = "T2", NAME = "Hem" });
            Assert.Equal("Hem", new QcInfoController().getMaster().Single().NAME);
            // After updateMaster the detail list is empty, so updating a master drops its details.
            Assert.Empty(new QcInfoController().getDetails());

            qc.insertDetails(new List<QC_TESTINFO_DETAIL> { new QC_TESTINFO_DETAIL { MASTER_ID = id, DETAIL_ID = 3 } });
            // delete removes the master together with the detail added just before.
            new QcInfoController().delete(id);
            Assert.Empty(new QcInfoController().getMaster());
            Assert.Empty(new QcInfoController().getDetails());
        }

        [Fact]
        public void InlineAndPreference()
        {
            var qc = new QcInlineController(1);
            qc.insert(new INLINE_S
            {
                master = new QC_INLINE_MASTER { TARIH = new DateTime(2026, 3, 1), OPTION_ID = 4 },
                details = new List<QC_INLINE_DETAIL> { new QC_INLINE_DETAIL { DESCRIPTION = "loose thread" } }
            });
            var master = new QcInlineController(1).getMaster().Single();
            // USER_ID comes from the user passed to the controller; the inserted master did not
            // set it.
            Assert.Equal(1, master.USER_ID);
            var read = new QcInlineController(1).get(master.ID);
            Assert.Equal(new DateTime(2026, 3, 1), read.master.TARIH);
            Assert.Equal("loose thread", read.details.Single().DESCRIPTION);

            read.master.OPTION_ID = 8;
            read.details = new List<QC_INLINE_DETAIL> { new QC_INLINE_DETAIL { ID = 99, DESCRIPTION = "x" }, new QC_INLINE_DETAIL { DESCRIPTION = "y" } };
            // The update replaces the details: x and y both come back, but the caller's ID 99 is
            // not kept.
            new QcInlineController(1).update(read);
            read = new QcInlineController(1).get(master.ID);
            Assert.Equal(8, read.master.OPTION_ID);
            Assert.Equal(new[] { "x", "y" }, read.details.Select(d => d.DESCRIPTION).OrderBy(d => d));
            Assert.DoesNotContain(read.details, d => d.ID == 99);

            new QcInlineController(1).delete(master.ID);
            Assert.Empty(new QcInlineController(1).getMaster());

            Sql("INSERT INTO QC_PREFERENCE (CODE, NAME) VALUES ('P', 'Pref')");
            Assert.Equal("Pref", new QcPreferenceController(1).get().Single().NAME);
        }
    }
}
