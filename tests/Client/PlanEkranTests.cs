/*
 * Tests of the distribution plan and capacity plan windows, run against the services that
 * ClientTestBase starts. Each test seeds rows with Sql, logs in, then builds and drives the form
 * inside the lambda given to OnOwnThread. While the form is open, kutulariKapat closes any message
 * box and collects its caption, so a test can assert that no box appeared. Grid edits use the
 * CurrentCell, BeginEdit, EditingControl and EndEdit sequence, the same path a typed value takes.
 * Results are then checked in the database, either through DataPortEntitiesSc or through a
 * self-assigning UPDATE whose result is compared as a count of matching rows. planlaIkiGrup and
 * planMagazaKolonlu together set up the two-store-group layout used by the date-copy and
 * empty-cell tests.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraPivotGrid;
using EltevanEntitiyLibrarySc;
using Tests.Server;
using Xunit;
using ZalveRel.Moduller.MDagitim.Forms;
using ZalveRel.Moduller.Tanimlar.GenelTanimFormu;

namespace Tests.Client
{
    public class PlanEkranTests : ClientTestBase
    {
        // Closes the message boxes shown on this thread from now on, keeping their captions. The
        // thread's windows get no synchronization context, as in Program.Main.
        internal static List<string> kutulariKapat()
        {
            // This must be set before any control is constructed on this thread, because the
            // context is installed when the first control is created.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            var kutular = new List<string>();
            // A Windows Forms timer raises Tick on this thread, and only while the thread pumps
            // messages, which a shown message box does through its modal loop. It is never
            // stopped, so it polls every 200 ms for the rest of the thread's life.
            var t = new Timer { Interval = 200 };
            // ToList copies the matches first, because closing a form removes it from OpenForms
            // while the collection is being enumerated. The caption is recorded before the box is
            // closed.
            t.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()
                .ForEach(f => { kutular.Add(f.Text); f.Close(); });
            t.Start();
            // The list is returned at once and filled as boxes appear, so callers read it only
            // after the window work is done. An empty list means no box was shown.
            return kutular;
        }

        [Fact]
        public void DistributionPlanQuantityTypedInThePivotIsSaved()
        {
            // Plan row ID 7 is added to the data that DagitimPlanTests.Plan lays down for today.
            // It has INI_PLN_QTY 38 and MAX_QTY 50 and runs from today to 60 days on.
            DagitimPlanTests.Plan(DateTime.Today);
            Sql("INSERT INTO INITIAL_DST_PLN (ID, COMPANY_ID, SEASON_ID, MAINGROUP_ID, MATERIAL_ENUM_MASTER_ID, ACCOUNT_ENUM_MASTER_ID, MATERIAL_ENUM_VALUE_ID, ACCOUNT_ENUM_VALUE_ID, START_DATE, END_DATE, MAX_QTY, INI_PLN_QTY) VALUES (7, 2, 1, 19, 0, 41, 5, 3, {0}, {1}, 50, 38)",
                DateTime.Today, DateTime.Today.AddDays(60));
            Assert.True(Baglan("admin"));
            var kutular = OnOwnThread(() =>
            {
                var kutu = kutulariKapat();
                var frm = new FrmDagitimPlan();
                frm.Show();
                var gv = frm.Controls.OfType<PivotGridControl>().Single();
                // bsDst is a private status bar item reached by reflection; its caption holds the
                // plan total as an integer.
                var toplam = PlanlamaEkranTests.Alan<BarStaticItem>(frm, "bsDst");
                var once = int.Parse(toplam.Caption);
                gv.CurrentCell = gv[gv.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == "DAGITIM ADET").Index, 0];
                // Setting EditingControl.Text between BeginEdit and EndEdit makes the grid commit
                // the value as if typed. Here 45 replaces 38, so the total must rise by 7.
                gv.BeginEdit(true);
                gv.EditingControl.Text = "45";
                gv.EndEdit();
                Assert.Equal(once + 7, int.Parse(toplam.Caption));
                // The grid's record is scaled to the typed value (38 * (1 + 7/38) in decimal is 44.999…).
                Assert.Equal(45, ((CalmeVel.EltevanServiceReferenceCL.INITIAL_DST_PLN_S[])gv.DataSource).Single().INI_PLN_QTY);
                frm.Close();
                return kutu;
            });
            // Empty means no error or warning box appeared while the window was open.
            Assert.Empty(kutular);
            // A new context reads the database after the window has closed, so the check sees what
            // the service stored.
            using (var db = new DataPortEntitiesSc())
                Assert.Equal(45, db.INITIAL_DST_PLN.Single().INI_PLN_QTY);
        }

        [Fact]
        public void CapacityPlanBuildsTheStoresUpperGroupLines()
        {
            // Brand 4 and main groups 19 (TS) and 20 (PN) are the values the store's plan lines
            // refer to.
            Sql("INSERT INTO ENUM_MASTER (ID, CODE) VALUES (50, 'BRAND'), (51, 'MAINGROUP')");
            Sql("INSERT INTO ENUM_DETAIL (MASTER_ID, VALUE_ID, CODE, VALUE_DISPLAY) VALUES (50, 4, 'B4', 'Brand 4'), (51, 19, 'TS', 'TSHIRT'), (51, 20, 'PN', 'PANTS')");
            Sql("INSERT INTO STORE (ID, COMPANY_ID, CODE, NAME, REGION_ID) VALUES (1, 1, 'S1', 'Store one', 5)");
            // There are two week-50 lines for store 1 under company 4, one per main group: QTY 10
            // and 5, SKU_QTY 2 and 1.
            Sql("INSERT INTO STORE_CPC_PLAN (COMPANY_ID, STORE_ID, MATERIAL_ATTRIBUTE1_ID, MATERIAL_ATTRIBUTE2_ID, MATERIAL_ATTRIBUTE3_ID, MERCH_YEAR, MERCH_WEEK, QTY, SKU_QTY) VALUES (4, 1, 7, 8, 19, 2026, 50, 10, 2), (4, 1, 7, 8, 20, 2026, 50, 5, 1)");
            Assert.True(Baglan("admin"));
            var kutular = OnOwnThread(() =>
            {
                var kutu = kutulariKapat();
                var frm = new FrmKapasitePlan();
                frm.Show();
                // The command is found by its caption among the ribbon's menu items and clicked.
                frm.Controls.OfType<DevExpress.XtraBars.Ribbon.RibbonControl>().Single().Items.OfType<ToolStripMenuItem>().SelectMany(p => p.DropDownItems.OfType<BarButtonItem>()).Single(b => b.Caption == "Kapasite Planı Oluştur").PerformClick();
                frm.Close();
                return kutu;
            });
            // The plan loads (INITIAL_STORE_CPC_PLN: no store capacities, no cells) without an error box.
            Assert.Empty(kutular);
            // The expected result is one line of company 1 with attribute 3 set to 4, holding QTY
            // 10 + 5 = 15 and SKU_QTY 2 + 1 = 3. Single also requires that exactly one such line
            // exists.
            using (var db = new DataPortEntitiesSc())
                Assert.Equal((15, 3), db.STORE_CPC_PLAN.Where(p => p.COMPANY_ID == 1 && p.MATERIAL_ATTRIBUTE3_ID == 4).ToArray().Select(p => (p.QTY.Value, p.SKU_QTY.Value)).Single());
        }

        [Fact]
        public void CapacityPlanShowsItsMonthsAndWeeksInNumberOrderAndSavesTheChangedCells()
        {
            Sql("INSERT INTO ENUM_MASTER (ID, CODE) VALUES (52, 'PRODUCTTYPE')");
            Sql("INSERT INTO ENUM_DETAIL (MASTER_ID, VALUE_ID, CODE, VALUE_DISPLAY) VALUES (52, 1, 'T1', 'TYPE1')");
            // Store 1 is of brand 4 and has a physical capacity of 10 for product type 1.
            Sql("INSERT INTO STORE (ID, COMPANY_ID, CODE, NAME, REGION_ID, STOREBRAND_ID) VALUES (1, 1, 'S1', 'Store one', 5, 4)");
            Sql("INSERT INTO STR_PHYSICAL_CPC (STORE_ID, MATERIAL_ENUM1_VALUE_ID, PRODUCT_QTY) VALUES (1, 1, 10)");
            // Weeks 49 and 53 run into the next month: each belongs to the month of its first day.
            foreach (var (gun, hafta) in new[] { (new DateTime(2026, 12, 14), 51), (new DateTime(2026, 9, 7), 37), (new DateTime(2026, 11, 2), 45), (new DateTime(2026, 10, 5), 41),
                (new DateTime(2026, 11, 30), 49), (new DateTime(2026, 12, 1), 49), (new DateTime(2026, 12, 28), 53), (new DateTime(2027, 1, 1), 53) })
                Sql("INSERT INTO CALENDAR (DATE, MERCH_YEAR, MERCH_WEEK, MONTH, MONTH_NAME) VALUES ({0}, 2026, {1}, {2}, 'ay')", gun, hafta, gun.Month);
            // This is the only plan line: week 37, QTY 14, SKU_QTY 2.
            Sql("INSERT INTO STORE_CPC_PLAN (COMPANY_ID, STORE_ID, MATERIAL_ATTRIBUTE1_ID, MATERIAL_ATTRIBUTE2_ID, MATERIAL_ATTRIBUTE3_ID, MERCH_YEAR, MERCH_WEEK, QTY, SKU_QTY) VALUES (1, 1, 1, 1, 4, 2026, 37, 14, 2)");
            Assert.True(Baglan("admin"));
            List<string> kutular = null;
            var basliklar = OnOwnThread(() =>
            {
                kutular = kutulariKapat();
                var frm = new FrmKapasitePlan();
                frm.Show();
                var gv = frm.Controls.OfType<PivotGridControl>().Single();
                // Headers read "year | month | week | ADET or SKU", and each edit below locates
                // its cell by that text.
                var kolonlar = gv.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToList();
                // A SKU cell's 0 committed unchanged saves no plan line; 14 typed as 12,7 is saved as 13, not 12, and stays 13 when the week's SKU is then typed.
                foreach (var (baslik, metin) in new[] { ("2026 | 10 | 41 | SKU", "0"), ("2026 | 9 | 37 | ADET", "12,7"), ("2026 | 9 | 37 | SKU", "3") })
                {
                    gv.CurrentCell = gv[kolonlar.IndexOf(baslik), 0];
                    gv.BeginEdit(true);
                    gv.EditingControl.Text = metin;
                    gv.EndEdit();
                    // This is checked after every edit, so a 12 written by one step and
                    // overwritten by a later one still fails. The UPDATE leaves values unchanged,
                    // and its result counts the lines holding 12.
                    Assert.Equal(0, Sql("UPDATE STORE_CPC_PLAN SET QTY = QTY WHERE QTY = 12"));
                }
                frm.Close();
                // The measure suffix after the last " | " is cut off and duplicates are removed,
                // leaving one entry per week in display order.
                return kolonlar.Where(h => h.StartsWith("2026")).Select(h => h.Substring(0, h.LastIndexOf(" | "))).Distinct().ToList();
            });
            // The calendar rows were inserted out of order. The expected list is ascending by
            // month and week as numbers, so month 9 comes before month 10, which text ordering
            // would reverse.
            Assert.Equal(new[] { "2026 | 9 | 37", "2026 | 10 | 41", "2026 | 11 | 45", "2026 | 11 | 49", "2026 | 12 | 51", "2026 | 12 | 53" }, basliklar);
            Assert.Empty(kutular);
            using (var db = new DataPortEntitiesSc())
                Assert.Equal((37, 13, 3), db.STORE_CPC_PLAN.ToArray().Select(p => ((int)p.MERCH_WEEK, p.QTY.Value, p.SKU_QTY.Value)).Single());
        }

        // The distribution plan window with the store groups dragged into the columns.
        private static PivotGridControl planMagazaKolonlu(out FrmDagitimPlan frm)
        {
            frm = new FrmDagitimPlan();
            frm.Show();
            var gv = frm.Controls.OfType<PivotGridControl>().Single();
            // Moving STORE_GROUP into the column area and refreshing rebuilds the columns. Their
            // headers then take the form "group | field", for example "NORTH | ILK_SEVK_TARIHI".
            gv.Fields["STORE_GROUP"].Area = PivotArea.ColumnArea;
            gv.RefreshData();
            return gv;
        }

        // Option OPT1 planned for the store groups NORTH (ID 7, the 1st of this month) and SOUTH (ID 8,
        // the 2nd); OPT2 (ID 9) for NORTH only.
        private static DateTime planlaIkiGrup()
        {
            DagitimPlanTests.Plan(DateTime.Today);
            var ilk = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            // The calendar row for the 2nd carries the month name formatted with the "tr" culture.
            Sql("INSERT INTO CALENDAR (ID, DATE, MONTH_NAME, YEAR) VALUES (102, {0}, {1}, {2})", ilk.AddDays(1), ilk.ToString("MMMM", CultureInfo.CreateSpecificCulture("tr")), ilk.Year);
            // Value 4 of master 41 is the SOUTH group, which row ID 8 refers to through
            // ACCOUNT_ENUM_VALUE_ID.
            Sql("INSERT INTO ENUM_DETAIL (MASTER_ID, VALUE_ID, CODE, VALUE_DISPLAY) VALUES (41, 4, 'S', 'SOUTH')");
            Sql("INSERT INTO MATERIAL_OPTION (ID, CODE, SEASON_ID, SUPPLIER_ID) VALUES (6, 'OPT2', 1, 0)");
            // All three rows end 60 days after the 1st and share INI_PLN_QTY 38, the value the
            // empty-cell test checks is left alone.
            Sql("INSERT INTO INITIAL_DST_PLN (ID, COMPANY_ID, SEASON_ID, MAINGROUP_ID, MATERIAL_ENUM_MASTER_ID, ACCOUNT_ENUM_MASTER_ID, MATERIAL_ENUM_VALUE_ID, ACCOUNT_ENUM_VALUE_ID, START_DATE, END_DATE, MAX_QTY, INI_PLN_QTY) VALUES (7, 2, 1, 19, 0, 41, 5, 3, {0}, {2}, 50, 38), (8, 2, 1, 19, 0, 41, 5, 4, {1}, {2}, 50, 38), (9, 2, 1, 19, 0, 41, 6, 3, {0}, {2}, 50, 38)",
                ilk, ilk.AddDays(1), ilk.AddDays(60));
            return ilk;
        }

        [Fact]
        public void DistributionPlanCopiesTheRightClickedDateToTheOptionsStoreGroups()
        {
            var ilk = planlaIkiGrup();
            Assert.True(Baglan("admin"));
            var kutular = OnOwnThread(() =>
            {
                var kutu = kutulariKapat();
                var gv = planMagazaKolonlu(out FrmDagitimPlan frm);
                var kolonlar = gv.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToList();
                // NORTH's date is the focused cell; SOUTH's is right-clicked and its menu item clicked.
                gv.CurrentCell = gv[kolonlar.IndexOf("NORTH | ILK_SEVK_TARIHI"), 0];
                int guney = kolonlar.IndexOf("SOUTH | ILK_SEVK_TARIHI");
                // The SOUTH column is scrolled into view first because GetCellDisplayRectangle
                // returns an empty rectangle for a cell that is not on screen. The click is then
                // aimed 3 pixels inside the cell's corner.
                gv.FirstDisplayedScrollingColumnIndex = guney;
                var r = gv.GetCellDisplayRectangle(guney, 0, false);
                // OnMouseClick is protected, so it is invoked through reflection to deliver a
                // right click. The focused cell stays on NORTH.
                typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(gv, new object[] { new MouseEventArgs(MouseButtons.Right, 1, r.X + 3, r.Y + 3, 0) });
                // barButtonItem1 is a private menu item reached by reflection; clicking it runs
                // the copy.
                PlanlamaEkranTests.Alan<BarButtonItem>(frm, "barButtonItem1").PerformClick();
                frm.Close();
                return kutu;
            });
            Assert.Empty(kutular);
            using (var db = new DataPortEntitiesSc())
                Assert.Equal(new[] { ilk.AddDays(1), ilk.AddDays(1), ilk }, db.INITIAL_DST_PLN.OrderBy(p => p.ID).ToArray().Select(p => p.START_DATE));
        }

        [Fact]
        public void DistributionPlanQuantityTypedInAnEmptyCellIsRefused()
        {
            planlaIkiGrup();
            Assert.True(Baglan("admin"));
            var hatalar = OnOwnThread(() =>
            {
                kutulariKapat();
                var gv = planMagazaKolonlu(out FrmDagitimPlan frm);
                // The grid hands an exception of the edit's handlers to DataError.
                var hata = new List<Exception>();
                // The handler is registered before the edit, so an exception raised while
                // committing is collected here instead of going unseen.
                gv.DataError += (s, e) => hata.Add(e.Exception);
                // OPT2 (the second row) has no SOUTH plan: its cell stands for no record.
                gv.CurrentCell = gv[gv.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == "SOUTH | DAGITIM ADET").Index, 1];
                gv.BeginEdit(true);
                gv.EditingControl.Text = "5";
                gv.EndEdit();
                frm.Close();
                return hata;
            });
            Assert.Empty(hatalar);
            // All three plan rows still hold 38, so the typed 5 neither created nor changed a
            // record.
            Assert.Equal(3, Sql("UPDATE INITIAL_DST_PLN SET ID = ID WHERE INI_PLN_QTY = 38"));
        }

        [Fact]
        public void CapacityPlanFilterReloadsThePlanAndDeleteWithNoRowAsksNothing()
        {
            Sql("INSERT INTO ENUM_MASTER (ID, CODE) VALUES (50, 'BRAND'), (52, 'PRODUCTTYPE')");
            Sql("INSERT INTO ENUM_DETAIL (MASTER_ID, VALUE_ID, CODE, VALUE_DISPLAY) VALUES (50, 4, 'B4', 'Brand 4'), (52, 1, 'T1', 'TYPE1')");
            Sql("INSERT INTO STORE (ID, COMPANY_ID, CODE, NAME, REGION_ID, STOREBRAND_ID) VALUES (1, 1, 'S1', 'Store one', 5, 4)");
            Sql("INSERT INTO STR_PHYSICAL_CPC (STORE_ID, MATERIAL_ENUM1_VALUE_ID, PRODUCT_QTY) VALUES (1, 1, 10)");
            Assert.True(Baglan("admin"));
            List<string> kutular = null;
            var kolonlar = OnOwnThread(() =>
            {
                kutular = kutulariKapat();
                var frm = new FrmKapasitePlan();
                frm.Show();
                // delete is called right after Show with no row selected; the empty box list
                // checked later shows that it asked no question.
                frm.delete();
                // A week is added while the filter window is open; confirming the filter reloads the plan.
                EventHandler filtre = (s, e) =>
                {
                    // Idle is raised repeatedly, including before the filter window appears, so
                    // the handler acts only while that window is visible.
                    var f = Application.OpenForms.OfType<FrmFilterForm>().FirstOrDefault();
                    if (f == null || !f.Visible)
                        return;
                    // The week-51 row reaches the database only after the window has opened, so
                    // its columns can only come from the reload that confirming triggers.
                    Sql("INSERT INTO CALENDAR (DATE, MERCH_YEAR, MERCH_WEEK, MONTH, MONTH_NAME) VALUES ('2026-12-14', 2026, 51, 12, 'Aralık')");
                    // secim set to EVET before Close stands for the confirming answer.
                    f.secim = ClientRepository.Secim.EVET;
                    f.Close();
                };
                // The handler is attached only while filter() runs, and filter() returns after the
                // window has closed, so the handler never touches later windows.
                Application.Idle += filtre;
                frm.filter();
                Application.Idle -= filtre;
                var gv = frm.Controls.OfType<PivotGridControl>().Single();
                var basliklar = gv.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).Where(h => h.StartsWith("2026")).ToList();
                frm.Close();
                return basliklar;
            });
            Assert.Empty(kutular);
            // Week 51 is the only calendar week, so exactly its SKU and ADET columns appear, in
            // that order.
            Assert.Equal(new[] { "2026 | 12 | 51 | SKU", "2026 | 12 | 51 | ADET" }, kolonlar);
        }
    }
}
