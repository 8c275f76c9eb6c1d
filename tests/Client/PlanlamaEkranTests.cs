/*
 * Tests that drive the product-store restriction, safety stock and RAM check forms against the
 * running service. The constructor turns off WindowsFormsSynchronizationContext before any form
 * exists. It also seeds two seasons and one style with an option and two products, which most
 * tests build on. Private fields and handlers of the forms are reached through Alan and Cagir, so
 * buttons are pressed by calling their click handlers directly inside OnOwnThread. Results are
 * then counted with self-assigning UPDATEs. The safety stock tests share SafetyStockYukle and
 * Satirlar to load and read the model and product grids, while DosyaVer and Alt answer the file
 * dialogs of export and import.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraPivotGrid;
using Xunit;
using ZalveRel.Moduller.Admin;
using ZalveRel.Moduller.MDagitim.Forms;
using ZalveRel.Moduller.MDagitim.SafetyStock;
using ZalveRel.Moduller.Tanimlar.GenelTanimFormu;

namespace Tests.Client
{
    /// <summary>
    /// The product-store restriction, safety stock and RAM check screens against the real service.
    /// </summary>
    public class PlanlamaEkranTests : ClientTestBase
    {
        public PlanlamaEkranTests()
        {
            // The screens' windows would otherwise finish each service call through the calling
            // thread's window context, which that thread is blocking.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            // Season 2 spans 2021 to 2099 and so contains today, while season 1 lies in the past.
            // Option M100-SYH (ID 1) belongs to season 2.
            Sql("INSERT INTO SEASON (ID, CODE, H_PPW, SHELF_LIFE, SALES_MIN_RULE, VSP, STARTDATE, ENDDATE, PR_SEASON_ID) VALUES (1, '24K', 0, 0, 0, 0, '2020-01-01', '2020-06-01', 1), (2, '25Y', 0, 0, 0, 0, '2021-01-01', '2099-01-01', 2)");
            Sql("INSERT INTO MATERIAL_STYLE (ID, CODE, COMPANY_ID) VALUES (1, 'M100', 1)");
            Sql("INSERT INTO MATERIAL_OPTION (ID, CODE, COMPANY_ID, STYLE_ID, COLOR_ID, SEASON_ID, SUPPLIER_ID) VALUES (1, 'M100-SYH', 1, 1, 0, 2, 5)");
            // Products 1 and 2 are sizes S and M of that option under main group 7; the safety
            // stock rules refer to them by ID.
            Sql("INSERT INTO MATERIAL_PRODUCT (ID, CODE, OPTION_ID, SIZE_ID, MAINGROUP_ID) VALUES (1, 'M100-SYH-S', 1, 1, 7), (2, 'M100-SYH-M', 1, 2, 7)");
        }

        /// <summary>
        /// GetField returns null for an unknown name, so a mistyped name surfaces as a
        /// NullReferenceException. The cast throws if the field has another type.
        /// </summary>
        internal static T Alan<T>(object o, string ad) => (T)o.GetType().GetField(ad, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// An exception thrown by the handler arrives wrapped in a TargetInvocationException.
        /// Handlers get null or EventArgs.Empty as their arguments.
        /// </summary>
        private static void Cagir(object o, string ad, params object[] args) => o.GetType().GetMethod(ad, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);

        [Fact]
        public void ProductStoreRestrictionListsAndSavesAClickedCell()
        {
            Sql("INSERT INTO STORE (ID, COMPANY_ID, CODE, NAME, DEFAULT_WH_ID) VALUES (1, 1, 'S01', 'A', 101), (2, 1, 'S02', 'B', 102)");
            // Store 1 uses warehouse 101 and store 2 uses warehouse 102. The restriction on 101
            // allows the option, the one on 102 forbids it.
            Sql("INSERT INTO STRMTR_COM (ID, OPTION_ID, WH_ID, SEASON_ID, COMPANY_ID, FORBIDDEN, REC_DATE, DST_ID) VALUES (1, 1, 101, 2, 1, 0, '2021-02-01', 0), (2, 1, 102, 2, 1, 1, '2021-02-01', 0)");
            Assert.True(Baglan("admin"));
            OnOwnThread(() =>
            {
                var frm = new FrmUrunMagazaKisit();
                var gv = Alan<PivotGridControl>(frm, "gv");
                // One row (no row fields), a column a store and the grand total.
                Assert.Equal(3, gv.Columns.Count);
                // S01 is unchecked (allowed), S02 is checked (forbidden), and the total is mixed.
                Assert.Equal(new object[] { CheckState.Unchecked, CheckState.Checked, CheckState.Indeterminate }, gv.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
                // OnCellClick is protected on DataGridView, so it is invoked with the cell's
                // coordinates as a click would raise it. Each call toggles the cell.
                var tikla = typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance);
                tikla.Invoke(gv, new object[] { new DataGridViewCellEventArgs(0, 0) });
                Cagir(frm, "btnKaydet_ItemClick", null, null);
                // Saved, then set back as an import would: the next save sends only the next click.
                Assert.Equal(1, Sql("UPDATE STRMTR_COM SET FORBIDDEN = 0 WHERE ID = 1 AND FORBIDDEN = 1"));
                // This click unchecks S02, while the grid still shows S01 as checked from before
                // the database reset.
                tikla.Invoke(gv, new object[] { new DataGridViewCellEventArgs(1, 0) });
                Cagir(frm, "btnKaydet_ItemClick", null, null);
                // No row is forbidden afterwards: row 2 was freed, and row 1, reset to 0 in the
                // database, was not sent again.
                Assert.Equal(0, Sql("UPDATE STRMTR_COM SET USER_ID = USER_ID WHERE FORBIDDEN = 1"));
                // A click left unsaved before the reload an import makes is not sent by the next save.
                tikla.Invoke(gv, new object[] { new DataGridViewCellEventArgs(1, 0) });
                // fillBinding reloads from the database as an import does; the unsaved click on
                // S02 is dropped with the reload.
                frm.fillBinding();
                tikla.Invoke(gv, new object[] { new DataGridViewCellEventArgs(0, 0) });
                Cagir(frm, "btnKaydet_ItemClick", null, null);
                return 0;
            });
            // Only S01 ends forbidden; S02 stays allowed even though it was clicked before the
            // reload.
            Assert.Equal(1, Sql("UPDATE STRMTR_COM SET USER_ID = USER_ID WHERE FORBIDDEN = 1 AND ID = 1"));
            Assert.Equal(0, Sql("UPDATE STRMTR_COM SET USER_ID = USER_ID WHERE FORBIDDEN = 1 AND ID = 2"));
        }

        [Fact]
        public void ProductStoreRestrictionUnderArfForbidsEveryRowOfAPartlyForbiddenCell()
        {
            // The setting is changed before Baglan, which loads the project setting into the
            // session.
            Sql("UPDATE GENERAL_SETTINGS SET VALUE_STR = 'ARF' WHERE CODE = 'PROJECT'");
            Sql("INSERT INTO STORE (ID, COMPANY_ID, CODE, NAME, DEFAULT_WH_ID) VALUES (1, 1, 'S01', 'A', 101)");
            // Two distributions' restrictions of one option and store, one forbidden: one cell, mixed.
            Sql("INSERT INTO STRMTR_COM (ID, OPTION_ID, WH_ID, SEASON_ID, COMPANY_ID, FORBIDDEN, REC_DATE, DST_ID) VALUES (1, 1, 101, 2, 1, 0, '2021-02-01', 1), (2, 1, 101, 2, 1, 1, '2021-02-01', 2)");
            Assert.True(Baglan("admin"));
            OnOwnThread(() =>
            {
                var frm = new FrmUrunMagazaKisit();
                var gv = Alan<PivotGridControl>(frm, "gv");
                // The four store columns of the row area, then the option's cell.
                Assert.Equal(CheckState.Indeterminate, gv[4, 0].Value);
                typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(gv, new object[] { new DataGridViewCellEventArgs(4, 0) });
                Cagir(frm, "btnKaydet_ItemClick", null, null);
                return 0;
            });
            // Both rows, DST_ID 1 and 2, end forbidden, so the single click applied to every
            // record behind the cell.
            Assert.Equal(2, Sql("UPDATE STRMTR_COM SET USER_ID = USER_ID WHERE FORBIDDEN = 1"));
        }

        [Fact]
        public void ProductStoreRestrictionFilterOffersTheStoresByCode()
        {
            Sql("INSERT INTO STORE (ID, COMPANY_ID, CODE, NAME, DEFAULT_WH_ID) VALUES (1, 1, 'S01', 'A', 101)");
            Assert.True(Baglan("admin"));
            var magazalar = OnOwnThread(() =>
            {
                var frm = new FrmUrunMagazaKisit();
                var f = new FrmFilterForm("Filtreler");
                // An empty STRMTR_COM_S record is bound so that the window's grid has its rows,
                // rowWH_ID among them, before vGridFColSettings sets their editors.
                f.bindingSource1.DataSource = new CalmeVel.EltevanServiceReferenceCL.STRMTR_COM_S();
                f.Show();
                frm.vGridFColSettings(f.vGridControl1);
                var magaza = (DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit)f.vGridControl1.Rows["rowWH_ID"].Properties.RowEdit;
                f.Close();
                return ((System.Collections.Generic.IEnumerable<CalmeVel.EltevanServiceReferenceCL.RENVAREN_SUBE_S>)magaza.DataSource).Select(m => m.CODE).ToList();
            });
            // S01 is the only store, so the lookup offers exactly its code.
            Assert.Equal(new[] { "S01" }, magazalar);
        }

        [Fact]
        public void SafetyStockLoadsTheModelsAndSavesTheirDays()
        {
            Sql("INSERT INTO SAFETYSTOCK_RULES (COMPANY_ID, SEASON_ID, PRODUCT_ID, SAME_PRODUCT_ID, SALES_QTY_MIN, ENOUGH_DAYS_MIN, ENOUGH_DAYS_MAX) VALUES (1, 2, 1, 0, 3, 7, 14), (1, 2, 2, 0, 2, 7, 14)");
            Assert.True(Baglan("admin"));
            OnOwnThread(() =>
            {
                var frm = new SafetyStock_Rules();
                frm.Show();
                // Season 2, the one containing today, is selected when the form shows. The value
                // is a boxed long, so it is compared with 2L.
                Assert.Equal(2L, Alan<ComboBox>(frm, "comboBox1").SelectedValue);
                Cagir(frm, "btnLoad_Click", null, EventArgs.Empty);
                var modeller = (System.Collections.Generic.List<SafetyStock_Rules.SS_MODEL_C>)Alan<DevExpress.XtraGrid.GridControl>(frm, "gcModel").DataSource;
                // Both products belong to style M100 and share days 7 to 14, so they appear as a
                // single model row.
                Assert.Equal("M100", modeller.Single().STYLE_NAME);
                modeller[0].ENOUGH_DAYS_MIN = 5;
                // button1_Click saves the model grid.
                Cagir(frm, "button1_Click", null, EventArgs.Empty);
                return 0;
            });
            // Written over the user's company's rules, not as another company's.
            Assert.Equal(2, Sql("UPDATE SAFETYSTOCK_RULES SET ID = ID WHERE ENOUGH_DAYS_MIN = 5 AND ENOUGH_DAYS_MAX = 14 AND COMPANY_ID = 1"));
            // No row was added; the total stays at 2.
            Assert.Equal(2, Sql("UPDATE SAFETYSTOCK_RULES SET ID = ID"));
        }

        // The safety stock screen loaded on the season of the rules in the database.
        private static SafetyStock_Rules SafetyStockYukle()
        {
            var frm = new SafetyStock_Rules();
            frm.Show();
            // btnLoad_Click loads the season the combo holds, which is season 2 unless a test
            // changes it.
            Cagir(frm, "btnLoad_Click", null, EventArgs.Empty);
            return frm;
        }

        /// <summary>
        /// Casts the named grid's DataSource to the row list. The tests edit these items directly
        /// before calling the save handlers.
        /// </summary>
        private static System.Collections.Generic.List<SafetyStock_Rules.SS_MODEL_C> Satirlar(SafetyStock_Rules frm, string grid) =>
            (System.Collections.Generic.List<SafetyStock_Rules.SS_MODEL_C>)Alan<DevExpress.XtraGrid.GridControl>(frm, grid).DataSource;

        [Fact]
        public void SafetyStockSavesAModelRowsDaysOnlyToTheProductsThatHadThem()
        {
            Sql("INSERT INTO SAFETYSTOCK_RULES (COMPANY_ID, SEASON_ID, PRODUCT_ID, SAME_PRODUCT_ID, SALES_QTY_MIN, ENOUGH_DAYS_MIN, ENOUGH_DAYS_MAX) VALUES (1, 2, 1, 0, 3, 7, 14), (1, 2, 2, 0, 2, 5, 10)");
            Assert.True(Baglan("admin"));
            OnOwnThread(() =>
            {
                var frm = SafetyStockYukle();
                // Days 7 to 14 and 5 to 10 differ, so the two products give two model rows.
                Assert.Equal(2, Satirlar(frm, "gcModel").Count);
                Satirlar(frm, "gcModel").Single(m => m.ENOUGH_DAYS_MIN == 5).ENOUGH_DAYS_MIN = 6;
                Cagir(frm, "button1_Click", null, EventArgs.Empty);
                return 0;
            });
            Assert.Equal(2, Sql("UPDATE SAFETYSTOCK_RULES SET ID = ID"));
            // Product 1 keeps 7 to 14, and product 2 gets 6 with its own maximum of 10, so the
            // model row's days reached only the product it came from.
            Assert.Equal(1, Sql("UPDATE SAFETYSTOCK_RULES SET ID = ID WHERE PRODUCT_ID = 1 AND ENOUGH_DAYS_MIN = 7 AND ENOUGH_DAYS_MAX = 14"));
            Assert.Equal(1, Sql("UPDATE SAFETYSTOCK_RULES SET ID = ID WHERE PRODUCT_ID = 2 AND ENOUGH_DAYS_MIN = 6 AND ENOUGH_DAYS_MAX = 10"));
        }

        [Fact]
        public void SafetyStockReportsAFailedSaveAndSendsTheChangesAgainOnTheNext()
        {
            Sql("INSERT INTO SAFETYSTOCK_RULES (COMPANY_ID, SEASON_ID, PRODUCT_ID, SAME_PRODUCT_ID, SALES_QTY_MIN, ENOUGH_DAYS_MIN, ENOUGH_DAYS_MAX) VALUES (1, 2, 1, 0, 3, 7, 14), (1, 2, 2, 0, 2, 7, 14)");
            Assert.True(Baglan("admin"));
            var (kutular, acik) = OnOwnThread(() =>
            {
                var kutu = PlanEkranTests.kutulariKapat();
                var frm = SafetyStockYukle();
                // The product grid is filled, then its first row gets SALES_QTY_MIN 9 and the
                // first model row gets ENOUGH_DAYS_MIN 5.
                frm.fillBindingProduct(1);
                Satirlar(frm, "gcProduct")[0].SALES_QTY_MIN = 9;
                Satirlar(frm, "gcModel")[0].ENOUGH_DAYS_MIN = 5;
                // The service cannot store the rules while the table is away.
                Sql("ALTER TABLE SAFETYSTOCK_RULES RENAME TO SAFETYSTOCK_RULES_X");
                // button2_Click saves the product grid and button1_Click saves the model grid;
                // both fail while the table is renamed.
                Cagir(frm, "button2_Click", null, EventArgs.Empty);
                Cagir(frm, "button1_Click", null, EventArgs.Empty);
                Sql("ALTER TABLE SAFETYSTOCK_RULES_X RENAME TO SAFETYSTOCK_RULES");
                // The same changes are sent again once the table is back.
                Cagir(frm, "button2_Click", null, EventArgs.Empty);
                Cagir(frm, "button1_Click", null, EventArgs.Empty);
                // With the service gone the calls fail, and the wait form goes with the message.
                hosts.ForEach(h => h.Close());
                hosts.Clear();
                // The values 8 and 4 are set while the service is gone, so neither can be stored.
                Satirlar(frm, "gcProduct")[0].SALES_QTY_MIN = 8;
                Cagir(frm, "button2_Click", null, EventArgs.Empty);
                Satirlar(frm, "gcModel")[0].ENOUGH_DAYS_MIN = 4;
                Cagir(frm, "button1_Click", null, EventArgs.Empty);
                // The captions are copied because the timer keeps adding to the list. A non-null
                // SplashScreenManager.Default stands for an open wait form.
                return (kutu.ToList(), DevExpress.XtraSplashScreen.SplashScreenManager.Default != null);
            });
            // Four boxes are expected over the six saves.
            Assert.Equal(4, kutular.Count);
            Assert.False(acik);
            // Because the 9 and both 5s are still there, the later 8 and 4 did not replace them.
            Assert.Equal(1, Sql("UPDATE SAFETYSTOCK_RULES SET ID = ID WHERE SALES_QTY_MIN = 9"));
            Assert.Equal(2, Sql("UPDATE SAFETYSTOCK_RULES SET ID = ID WHERE ENOUGH_DAYS_MIN = 5"));
        }

        [Fact]
        public void SafetyStockShowsTheEquivalentsOfASeasonLoadedAfterAnother()
        {
            Sql("INSERT INTO MATERIAL_STYLE (ID, CODE, COMPANY_ID) VALUES (2, 'M200', 1)");
            Sql("INSERT INTO MATERIAL_OPTION (ID, CODE, COMPANY_ID, STYLE_ID, COLOR_ID, SEASON_ID, SUPPLIER_ID) VALUES (2, 'M200-BYZ', 1, 2, 0, 1, 5)");
            Sql("INSERT INTO MATERIAL_PRODUCT (ID, CODE, OPTION_ID, SIZE_ID, MAINGROUP_ID) VALUES (3, 'M200-BYZ-S', 2, 1, 7), (4, 'M200-BYZ-M', 2, 2, 7)");
            // The season-2 rule maps product 1 to product 2, and the season-1 rule maps product 3
            // to product 4 (M200-BYZ-M).
            Sql("INSERT INTO SAFETYSTOCK_RULES (COMPANY_ID, SEASON_ID, PRODUCT_ID, SAME_PRODUCT_ID, SALES_QTY_MIN, ENOUGH_DAYS_MIN, ENOUGH_DAYS_MAX) VALUES (1, 2, 1, 2, 3, 7, 14), (1, 1, 3, 4, 1, 3, 6)");
            Assert.True(Baglan("admin"));
            string eslenik = OnOwnThread(() =>
            {
                var frm = SafetyStockYukle();
                // Season 1 is selected and loaded after season 2 has already been loaded.
                Alan<ComboBox>(frm, "comboBox1").SelectedValue = 1L;
                Cagir(frm, "btnLoad_Click", null, EventArgs.Empty);
                frm.fillBindingProduct(2);
                return Satirlar(frm, "gcProduct").Single().SAME_PRODUCT_NAME;
            });
            // The equivalent's name is product 4's code, found among the products of the season
            // loaded second.
            Assert.Equal("M200-BYZ-M", eslenik);
        }

        // Answers Mono's next file dialog on this thread with the file's path.
        private static void DosyaVer(string dosya)
        {
            // The timer polls every 200 ms on this thread, and the dialog's modal loop keeps it
            // ticking while the caller waits.
            var t = new Timer { Interval = 200 };
            t.Tick += (s, e) =>
            {
                var f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name == "DialogForm" && x.Visible);
                if (f == null) return;
                // The timer stops on the first visible dialog, so each call answers exactly one
                // dialog and must be made again before every export or import.
                t.Stop();
                var alt = Alt(f).ToList();
                // The exact-type check skips ComboBox subclasses; the editable plain combo takes
                // the file name.
                alt.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = dosya;
                // "&" marks a mnemonic in button text, so it is removed before comparing; the same
                // helper serves Open and Save dialogs.
                alt.OfType<Button>().First(d => d.Text.Replace("&", "") == "Open" || d.Text.Replace("&", "") == "Save").PerformClick();
            };
            t.Start();
        }

        /// <summary>
        /// Walks depth first, yielding each child followed by all of its descendants; the starting
        /// control itself is not included.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> Alt(Control c) =>
            c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Alt(x)));

        [Fact]
        public void SafetyStockImportsTheSheetItsExportWroteAndReportsAFailedSave()
        {
            Sql("INSERT INTO SAFETYSTOCK_RULES (COMPANY_ID, SEASON_ID, PRODUCT_ID, SAME_PRODUCT_ID, SALES_QTY_MIN, ENOUGH_DAYS_MIN, ENOUGH_DAYS_MAX) VALUES (1, 2, 1, 2, 3, 7, 14)");
            // A new GUID name in the temp folder means the export writes a file no other run uses.
            string dosya = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");
            Assert.True(Baglan("admin"));
            var (sonuc, hata) = OnOwnThread(() =>
            {
                // Boxes are closed so that a message from export or import cannot block the
                // thread.
                PlanEkranTests.kutulariKapat();
                var frm = new SafetyStock_Rules();
                frm.Show();
                DosyaVer(dosya);
                // button3_Click exports the season's rule, with SALES_QTY_MIN 3, into the file.
                Cagir(frm, "button3_Click", null, EventArgs.Empty);
                // Zeroing the column means only reading 3 back from the sheet can restore it.
                Sql("UPDATE SAFETYSTOCK_RULES SET SALES_QTY_MIN = 0");
                DosyaVer(dosya);
                // importSS reports its outcome as a string, "OK" on success.
                string ilk = frm.importSS();
                Sql("ALTER TABLE SAFETYSTOCK_RULES RENAME TO SAFETYSTOCK_RULES_X");
                DosyaVer(dosya);
                // With the table renamed, the import's save fails and the returned string carries
                // the message.
                string ikinci = frm.importSS();
                Sql("ALTER TABLE SAFETYSTOCK_RULES_X RENAME TO SAFETYSTOCK_RULES");
                return (ilk, ikinci);
            });
            Assert.Equal("OK", sonuc);
            Assert.Equal("Kayıt yapılamadı.", hata);
            // The rule holds 3 again under company 1 with equivalent product 2, restored by the
            // first import.
            Assert.Equal(1, Sql("UPDATE SAFETYSTOCK_RULES SET ID = ID WHERE COMPANY_ID = 1 AND SAME_PRODUCT_ID = 2 AND SALES_QTY_MIN = 3"));
        }

        [Fact]
        public void SafetyStockExportOfASeasonWithoutRulesClosesTheWaitForm()
        {
            Assert.True(Baglan("admin"));
            bool acik = OnOwnThread(() =>
            {
                var frm = new SafetyStock_Rules();
                frm.Show();
                // Season 1 has no rules.
                Alan<ComboBox>(frm, "comboBox1").SelectedValue = 1L;
                Cagir(frm, "button3_Click", null, EventArgs.Empty);
                // True would mean a wait form was still visible after the export returned.
                return Application.OpenForms.OfType<ZalveRel.WaitForm2>().Any(f => f.Visible);
            });
            Assert.False(acik);
        }

        [Fact]
        public void RamCheckLogsTheMemoryAtEachStageOfABudgetLoad()
        {
            // This single budget detail row gives the load data to read.
            Sql("INSERT INTO RENVAREN_BUTCE_DETAY_BIRIM (BASLIK_ID, REVIZYON_ID, DETAY_SIRA_ID, DETAY_DONEM_SIRA_ID, DEGERLER_ID, DEGER, DEGER_GD, DEGER_OD) VALUES (161, 0, 1, 1, 1, 10, 0, 0)");
            Assert.True(Baglan("admin"));
            string log = OnOwnThread(() =>
            {
                var ram = new RamKontrol();
                ram.butceRamKontrol();
                // adminlog is the private log window the check writes to; its text box holds one
                // line per stage.
                return Alan<FrmAdminMemoLog>(ram, "adminlog").richTextBox1.Text;
            });
            // Each line keeps only the text from "MB" on, which drops the memory figure that
            // varies per run. For example, "523 MB bdt" becomes "MB bdt". Inner spacing such as
            // "MB  EXEL" is kept because Trim only affects the ends.
            Assert.Equal(new[] { "MB", "MB butceIslem.ButceNo", "MB bdt", "MB  EXEL" }, log.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.Substring(l.IndexOf(" MB") + 1).Trim()));
        }
    }
}
