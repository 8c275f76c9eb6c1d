/*
 * Drives the limit definition screens in their FrmTanimForm or FrmTanimPivotForm window against
 * the seeded database and reads the saved values back through DagitimOperasyonlariN. The
 * constructor seeds enum masters, their details and one store, then connects as admin. Each test
 * then writes its own rows with Sql and picks the project code with Proje before a window is
 * opened. GriddeDegistir and Pencerede open a window inside OnOwnThread, act on it and close it:
 * the first changes the first listed record and sends it with updateGrid, the second reports
 * whether a wait form is visible. Dialogs are answered through TanimTests.Cevapla, set up before
 * the click that opens them.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalmeVel.EltevanServiceReferenceCL;
using ElroNor;
using Xunit;
using ZalveRel.Moduller.Genel.TanimSiniflari;
using ZalveRel.Moduller.Tanimlar.GenelTanimFormu;

namespace Tests.Client
{
    /// <summary>
    /// TanimKoliLimit, TanimKaynakMin, TanimMinMaxLimit and TanimDgtMinMax in their windows against
    /// the real service: each lists its records and saves one change made in its grid; their Excel
    /// imports and exports leave no wait form on screen.
    /// </summary>
    public class TanimLimitTests : ClientTestBase
    {
        /// <summary>
        /// A new instance built with 1 on each call; the tests read back through it what a window
        /// saved, after that window is closed.
        /// </summary>
        private static DagitimOperasyonlariN Dagitim() => new DagitimOperasyonlariN(1);

        public TanimLimitTests()
        {
            // As in the client's Program.Main: no WinForms synchronization context on the window's thread.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            // Master 1 is KAYNAK with value 11, the id the parcel-limit rows use. Masters 3, 2 and
            // 5 hold values 31, 21 and 51 or 52, which the pivot rows point at. The two
            // store-group displays become parts of the pivot's column captions.
            Sql("INSERT INTO ENUM_MASTER (ID, CODE) VALUES (1, 'KAYNAK'), (2, 'GENDER'), (3, 'MAINGROUP'), (4, 'BRAND'), (5, 'STOREGROUP')");
            Sql("INSERT INTO ENUM_DETAIL (MASTER_ID, VALUE_ID, VALUE_DISPLAY, CODE) VALUES (1, 11, 'Depo', 'D'), (2, 21, 'Kadın', 'W'), (3, 31, 'Ayakkabı', 'G1'), (4, 41, 'Marka', 'B1'), (5, 51, 'A Grubu', 'A'), (5, 52, 'B Grubu', 'B')");
            Sql("INSERT INTO STORE (ID, COMPANY_ID, CODE, NAME, CLOSED) VALUES (1, 1, 'S1', 'Store one', 0)");
            // A failed connection stops each test before any window is opened.
            Assert.True(Baglan("admin"));
        }

        /// <summary>
        /// Writes kod into the PROJECT setting through the {0} placeholder; tests call it before
        /// opening the window that should run under that code.
        /// </summary>
        private static void Proje(string kod) => Sql("UPDATE GENERAL_SETTINGS SET VALUE_STR = {0} WHERE CODE = 'PROJECT'", kod);

        // Shows the screen's window, edits the first listed record with degistir and hands the
        // screen its grid edit.
        private static void GriddeDegistir<T>(ZalveRel.Moduller.GenelTanimFormu.ITanimIslemleri ekran, Action<T> degistir)
        {
            OnOwnThread(() =>
            {
                var frm = new FrmTanimForm(ekran);
                frm.Show();
                // Lets the window handle its queued messages so the list is loaded and bound
                // before its columns and data source are read.
                Application.DoEvents();
                Assert.True(frm.gridView1.Columns["ID"] != null, "the list's columns");
                // The data source is the screen's array of records; the change is made in place on
                // element 0, so updateGrid sends that object as edited.
                degistir(((T[])frm.bindingSource1.DataSource)[0]);
                ekran.updateGrid();
                frm.Close();
                // OnOwnThread takes a function, so a dummy 0 is returned.
                return 0;
            });
        }

        [Fact]
        public void KoliLimitSavesAGridEdit()
        {
            Sql("INSERT INTO PARCEL_LIMIT (MATERIAL_ATTRIBUTE1_ID, MATERIAL_ATTRIBUTE2_ID, MATERIAL_ATTRIBUTE3_ID, QTY) VALUES (11, 21, 31, 6)");
            // Quantity 6 becomes 12; the single PARCEL_LIMIT row read back afterwards must hold
            // 12.
            GriddeDegistir<PARCEL_LIMIT_S>(new TanimKoliLimit(), p => p.QTY = 12);
            Assert.Equal(12, Dagitim().getParcelLimitList().Single().QTY);
        }

        [Fact]
        public void KaynakMinSavesAGridEdit()
        {
            Proje("ARF");
            Sql("INSERT INTO SOURCE_MIN (MATERIAL_ATTRIBUTE1_ID, MATERIAL_ATTRIBUTE2_ID, MATERIAL_ATTRIBUTE3_ID, STORE_ID, MAIN_SIZE, MIN_QTY) VALUES (41, 21, 31, 1, 38, 2)");
            GriddeDegistir<SOURCE_MIN_S>(new TanimKaynakMin(), p => p.MIN_QTY = 5);
            Assert.Equal(5, Dagitim().getSourceMinList().Single().MIN_QTY);
        }

        [Fact]
        public void MinMaxLimitSavesAGridEdit()
        {
            Proje("EREN");
            Sql("INSERT INTO MINMAX_LIMIT (STORE_ID, COMPANY_ID, MIN_QTY, MAX_QTY) VALUES (1, 1, 2, 8)");
            GriddeDegistir<MINMAX_LIMIT_S>(new TanimMinMaxLimit(), p => p.MAX_QTY = 10);
            Assert.Equal(10, Dagitim().getMinMaxLimitList().Single().MAX_QTY);
        }

        // Shows the screen's window and runs the action on it; gives whether a wait form is left on
        // screen.
        private static bool Pencerede(ZalveRel.Moduller.GenelTanimFormu.ITanimIslemleri ekran, Action<FrmTanimForm> action)
        {
            return OnOwnThread(() =>
            {
                var frm = new FrmTanimForm(ekran);
                frm.Show();
                action(frm);
                // Checked before Close, while the window that ran the action is still open.
                bool acik = TanimTests.Bekleme();
                frm.Close();
                return acik;
            });
        }

        [Fact]
        public void ExportsLeaveNoWaitFormUnderAProjectWithoutOneNorOverTheirErrorMessage()
        {
            // The seed's RENRIREX has no source minimum export, ARF no min-max limit export.
            Assert.False(Pencerede(new TanimKaynakMin(), f => f.bExport.PerformClick()));
            Proje("ARF");
            Assert.False(Pencerede(new TanimMinMaxLimit(), f => f.bExport.PerformClick()));

            // Brand 99 has no code, so writing its row fails.
            Sql("INSERT INTO SOURCE_MIN (MATERIAL_ATTRIBUTE1_ID, MATERIAL_ATTRIBUTE2_ID, MATERIAL_ATTRIBUTE3_ID, STORE_ID, MAIN_SIZE, MIN_QTY) VALUES (99, 21, 31, 1, 38, 2)");
            // Starts true so that a message box that never appears fails the assertion below; the
            // watcher overwrites it with whether a wait form was visible while the box was up.
            bool ileMesaj = true;
            TanimTests.Cevapla<Form>(f => { ileMesaj = TanimTests.Bekleme(); TanimTests.Tikla(f, "OK"); }, "MessageBoxForm");
            Assert.False(Pencerede(new TanimKaynakMin(), f => f.bExport.PerformClick()));
            Assert.False(ileMesaj);
        }

        [Fact]
        public void ImportsOfAFileExcelCannotOpenLeaveNoWaitForm()
        {
            string dosya = TanimTests.YeniDosya();
            File.WriteAllText(dosya, "Excel değil");
            foreach (var ekran in new ZalveRel.Moduller.GenelTanimFormu.ITanimIslemleri[] { new TanimKaynakMin(), new TanimMinMaxLimit() })
            {
                // Registered before the window opens; the watcher keeps polling until the file
                // dialog appears after the import click.
                TanimTests.Cevapla<Form>(f => TanimTests.DosyaSec(f, dosya), "DialogForm");
                // The import's exception must come out of the click; the wait form is checked only
                // afterwards.
                Assert.False(Pencerede(ekran, f => Assert.ThrowsAny<Exception>(() => f.bImport.PerformClick())));
            }
        }

        // Opens the pivot window; the filter window it opens modally is answered with season 2 and
        // company 1.
        private static FrmTanimPivotForm DgtMinMaxAc()
        {
            EventHandler filtre = (s, e) =>
            {
                // Idle fires on each pass of the message loop, including passes before the filter
                // window exists or after it is hidden, so those passes do nothing.
                var f = Application.OpenForms.OfType<FrmFilterForm>().FirstOrDefault();
                if (f == null || !f.Visible)
                    return;
                // The filter window edits a single MATERIAL_SIZE_PLN_S; season 2 and company 1
                // match the rows the pivot tests seed.
                var secim = (MATERIAL_SIZE_PLN_S)f.bindingSource1.DataSource;
                secim.SEASON_ID = 2;
                secim.COMPANY_ID = 1;
                f.Close();
            };
            // Hooked before Show because the filter window opens during Show and blocks it until
            // closed; unhooked right after, so no later filter window is answered.
            Application.Idle += filtre;
            var frm = new FrmTanimPivotForm(new TanimDgtMinMax());
            frm.Show();
            Application.Idle -= filtre;
            return frm;
        }

        [Fact]
        public void DgtMinMaxFiltersAndSavesAPivotEdit()
        {
            Sql("INSERT INTO SEASON (ID, CODE) VALUES (2, 'SS26')");
            Sql("INSERT INTO MATERIAL_SIZE (ID, CODE) VALUES (4, '38')");
            Sql("INSERT INTO MATERIAL_SIZE_QTY (COMPANY_ID, SEASON_ID, SIZE_ID, ENUM_MASTER1_ID, ENUM_MASTER2_ID, ENUM_MASTER3_ID, ENUM_VALUE1_ID, ENUM_VALUE2_ID, ENUM_VALUE3_ID, MIN_QTY, MAX_QTY, OPT_QTY, ORDER_VAL) VALUES (1, 2, 4, 3, 2, 5, 31, 21, 51, 1, 4, 0, 1), (1, 2, 4, 3, 2, 5, 31, 21, 52, 2, 6, 0, 1)");
            Proje("EREN"); // the layout of the projects without one of their own: min and max per store group
            OnOwnThread(() =>
            {
                var frm = DgtMinMaxAc();
                var pivot = frm.pivotGridControl1;
                // Both source rows, store groups 51 and 52, come through the filter.
                Assert.Equal(2, ((MATERIAL_SIZE_PLN_S[])pivot.DataSource).Length);
                var kolon = pivot.Columns.Cast<DataGridViewColumn>().First(c => c.HeaderText == "B Grubu | MIN_QTY");
                // Row 0 carries both store groups' values for size 4; the B group's minimum goes
                // from 2 to 7.
                pivot[kolon.Index, 0].Value = 7m;
                frm.Close();
                return 0;
            });
            // In the order the service returns them: group 51 keeps minimum 1 and group 52 now has
            // 7.
            Assert.Equal(new[] { 1, 7 }, Dagitim().getMaterialSizePln(2, 1).Select(p => p.MIN_QTY));
        }

        [Fact]
        public void DgtMinMaxExportErrorLeavesNoWaitFormOverItsMessage()
        {
            Sql("INSERT INTO SEASON (ID, CODE) VALUES (2, 'SS26')");
            Sql("INSERT INTO MATERIAL_SIZE (ID, CODE) VALUES (4, '38')");
            // Store group 59 has no name, so writing its row fails.
            Sql("INSERT INTO MATERIAL_SIZE_QTY (COMPANY_ID, SEASON_ID, SIZE_ID, ENUM_MASTER1_ID, ENUM_MASTER2_ID, ENUM_MASTER3_ID, ENUM_VALUE1_ID, ENUM_VALUE2_ID, ENUM_VALUE3_ID, MIN_QTY, MAX_QTY, OPT_QTY, ORDER_VAL) VALUES (1, 2, 4, 3, 2, 5, 31, 21, 59, 1, 4, 0, 1)");
            Proje("EREN");
            // True until the message-box watcher records the wait form's state, so a missing
            // message fails the test.
            bool ileMesaj = true;
            TanimTests.Cevapla<Form>(f => { ileMesaj = TanimTests.Bekleme(); TanimTests.Tikla(f, "OK"); }, "MessageBoxForm");
            Assert.False(OnOwnThread(() =>
            {
                // The filter is answered as in the other pivot test before the export is clicked.
                var frm = DgtMinMaxAc();
                frm.bExport.PerformClick();
                bool acik = TanimTests.Bekleme();
                frm.Close();
                return acik;
            }));
            Assert.False(ileMesaj);
        }
    }
}
