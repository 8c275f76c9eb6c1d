/*
 * Runs definition screens, each in a FrmTanimForm that Ekran opens on a background thread
 * connected as admin, and checks results through direct SQL with Deger or through Excel files.
 * Windows a screen shows modally are answered by Cevapla, whose watcher must be started before the
 * click that opens them, since that click blocks until they close. Tikla, DosyaSec, Sec, Kaydet
 * and GridEdit act on those windows and grids as a user would. Sayfa writes an input workbook with
 * Excel interop and Oku reads an exported one back. Bekleme, Cevapla, Tikla, DosyaSec, YeniDosya
 * and Alt are internal, so the other test classes use them as well.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalmeVel.EltevanServiceReferenceCL;
using ClientRepository;
using EltevanEntitiyLibrarySc;
using Xunit;
using ZalveRel.Moduller.Genel.TanimSiniflari;
using ZalveRel.Moduller.GenelTanimFormu;
using ZalveRel.Moduller.Tanimlar.GenelTanimFormu;
using Excel = Microsoft.Office.Interop.Excel;

namespace Tests.Client
{
    /// <summary>
    /// Each screen in its FrmTanimForm against the real services: the list, then one change. A
    /// window the screen opens as a dialog is answered by a timer on the window's thread.
    /// </summary>
    public class TanimTests : ClientTestBase
    {
        public TanimTests()
        {
            // Value 1 under each of the three masters, with codes BA, W and SH that the imports
            // and drop-down picks refer to; sizes 1 and 2 have codes S and M.
            Sql("INSERT INTO ENUM_MASTER (ID, CODE) VALUES (101, 'BRAND'), (102, 'GENDER'), (103, 'MAINGROUP')");
            Sql("INSERT INTO ENUM_DETAIL (MASTER_ID, VALUE_ID, CODE) VALUES (101, 1, 'BA'), (102, 1, 'W'), (103, 1, 'SH')");
            Sql("INSERT INTO MATERIAL_SIZE (ID, CODE) VALUES (1, 'S'), (2, 'M')");
        }

        /// <summary>
        /// Runs a scalar query on its own context and gives the first row's value as a long; each
        /// query here yields a single number.
        /// </summary>
        private static long Deger(string sql)
        {
            using (var db = new DataPortEntitiesSc())
                return db.Database.SqlQuery<long>(sql).First();
        }

        // Opens the screen as the main window does, runs the action on the window's thread, closes it.
        // A window left open (a message box) fails the test with the windows' texts.
        private T Ekran<T>(Func<ITanimIslemleri> islem, Func<FrmTanimForm, T> action)
        {
            // Filled on the window's thread and read only after Join, so the result and any
            // exception cross back to the test's thread.
            T sonuc = default(T);
            Exception hata = null;
            var thread = new System.Threading.Thread(() =>
            {
                // No WinForms synchronization context: a service call answered through it would
                // wait for a message loop that the waiting call itself holds up.
                WindowsFormsSynchronizationContext.AutoInstall = false;
                try
                {
                    // The connection is made on the window's thread itself, before the screen is
                    // built.
                    Assert.True(Kullanici().Baglan("admin", "admin", adres, 1));
                    var frm = new FrmTanimForm(islem());
                    frm.Show();
                    // Close runs even when the action throws, so a failing action does not leave
                    // the window open.
                    try { sonuc = action(frm); }
                    finally { frm.Close(); }
                }
                catch (Exception ex) { hata = ex; }
            }) { IsBackground = true };
            // Background, so a thread stuck behind a window cannot keep the process alive.
            thread.Start();
            // Waits up to 60 seconds; a modal window nobody answered blocks the thread that long.
            // The failure then lists the text of every open form and of its direct child controls.
            if (!thread.Join(60000))
                Assert.Fail("Açık kaldı: " + string.Join(" | ", Application.OpenForms.Cast<Form>().SelectMany(f => new Control[] { f }.Concat(f.Controls.Cast<Control>())).Select(c => c.Text)));
            if (hata != null)
                throw hata;
            return sonuc;
        }

        private static ZalveRel.Moduller.Giris.Kullanici Kullanici() => ZalveRel.Moduller.Giris.Kullanici.Instance;

        // Answers the first window of type F that opens: a watcher thread hands the answer to the
        // window's own thread.
        internal static void Cevapla<F>(Action<F> cevap, string tip = null) where F : Form
        {
            new System.Threading.Thread(() =>
            {
                // Polls every 200 ms up to 300 times, 60 seconds in all, as long as Ekran waits;
                // if no window appears the watcher ends without answering.
                for (int i = 0; i < 300; i++)
                {
                    System.Threading.Thread.Sleep(200);
                    // IsHandleCreated is needed for BeginInvoke; tip narrows a plain Form to a
                    // runtime type name such as MessageBoxForm or DialogForm.
                    F f = Application.OpenForms.OfType<F>().FirstOrDefault(x => x.Visible && x.IsHandleCreated && (tip == null || x.GetType().Name == tip));
                    if (f == null) continue;
                    // BeginInvoke runs the answer on the window's own thread without blocking the
                    // watcher. Each watcher answers one window only, so a second dialog needs a
                    // second Cevapla.
                    f.BeginInvoke((Action)(() => cevap(f)));
                    return;
                }
            }) { IsBackground = true }.Start();
        }

        // A value typed into a row's cell of the grid, the first row unless told.
        private static void GridEdit(FrmTanimForm frm, string alan, object deger, int satir = 0)
        {
            // Matched on DataPropertyName, the bound field, not on the caption; a missing field
            // throws.
            var kolon = frm.gridControl1.Columns.Cast<DataGridViewColumn>().First(c => c.DataPropertyName == alan);
            // The cell is made current before its value is set, as when a user types into it.
            frm.gridControl1.CurrentCell = frm.gridControl1.Rows[satir].Cells[kolon.Index];
            frm.gridControl1.CurrentCell.Value = deger;
        }

        // The captions of the grid's shown columns, left to right.
        private static string[] Basliklar(FrmTanimForm frm) => frm.gridControl1.Columns.Cast<DataGridViewColumn>()
            .Where(c => c.Visible).OrderBy(c => c.DisplayIndex).Select(c => c.HeaderText).ToArray();

        private static void Kaydet(FrmEditInsertForm f, string satir, object deger)
        {
            f.vGridControl1.Rows[satir].Properties.Value = deger;
            // Both the choice and the dialog result are set; setting DialogResult on the modal
            // window closes it.
            f.secim = Secim.EVET;
            f.DialogResult = DialogResult.OK;
        }

        [Fact]
        public void AnaBedenListsAndAddsThroughTheEditWindow()
        {
            // The project code under which the main size tests run.
            Sql("UPDATE GENERAL_SETTINGS SET VALUE_STR = 'VALTATRO' WHERE CODE = 'PROJECT'");
            Sql("INSERT INTO MAIN_SIZE (MATERIAL_ATTRIBUTE1_ID, MATERIAL_ATTRIBUTE2_ID, MATERIAL_ATTRIBUTE3_ID, SIZE_ID, MAIN_SIZE1) VALUES (1, 1, 1, 1, 0)");
            Sql("INSERT INTO MATERIAL_PRODUCT (ATTRIBUTE1_ID, GENDER_ID, MAINGROUP_ID, SIZE_ID) VALUES (1, 1, 1, 1), (1, 1, 1, 2)");
            var liste = Ekran(() => new TanimAnaBeden(), frm =>
            {
                // Each drop-down's pick swaps the next one's list (brand, gender, main group, size).
                Cevapla<FrmEditInsertForm>(f =>
                {
                    foreach (var (satir, metin) in new[] { ("rowMATERIAL_ATTRIBUTE1_ID", "BA"), ("rowMATERIAL_ATTRIBUTE2_ID", "W"), ("rowMATERIAL_ATTRIBUTE3_ID", "SH"), ("rowSIZE_ID", "M") })
                        Sec(f.vGridControl1, f.vGridControl1.Rows[satir].Index, metin);
                    Kaydet(f, "rowMAIN_SIZE", 1);
                });
                // Blocks until the watcher above has saved and closed the edit window.
                frm.bInsert.PerformClick();
                return ((MAIN_SIZE_S[])frm.bindingSource1.DataSource, Basliklar(frm));
            });
            // Size M is added beside the seeded S, in that order.
            Assert.Equal(new[] { "S", "M" }, liste.Item1.Select(m => m.SIZE));
            Assert.Equal(new[] { "BRAND", "GENDER", "MAINGROUP", "SIZE", "MAIN SIZE" }, liste.Item2);
            // One number checks four columns: attributes 1, 1 and 1 with main size 1 give 1000 +
            // 100 + 10 + 1 = 1111 for the new row with ID 2 and size M.
            Assert.Equal(1111, Deger("SELECT MATERIAL_ATTRIBUTE1_ID * 1000 + MATERIAL_ATTRIBUTE2_ID * 100 + MATERIAL_ATTRIBUTE3_ID * 10 + MAIN_SIZE1 FROM MAIN_SIZE WHERE ID = 2 AND SIZE_ID = 2"));
        }

        [Fact]
        public void AsortiMasterListsSavesAGridEditAndShowsItsSizes()
        {
            Sql("INSERT INTO MATERIAL_ASORTI_MASTER (COMPANY_ID, CODE, NAME, ENUM_MASTER1_ID, ENUM_VALUE1_ID, ENUM_MASTER2_ID, ENUM_VALUE2_ID, QUANTITY) VALUES (1, 'A1', 'Asorti', 101, 1, 102, 1, 3)");
            Sql("INSERT INTO MATERIAL_ASORTI_DETAIL (MASTER_ID, SIZE_ID, QUANTITY) VALUES (1, 1, 1), (1, 2, 2)");
            var kodlar = Ekran(() => new TanimAsortiMaster(), frm =>
            {
                // The grid edit alone must save; no button is pressed before the database is
                // checked.
                GridEdit(frm, "NAME", "Yeni");
                var m = ((MATERIAL_ASORTI_MASTER_S[])frm.bindingSource1.DataSource).Single();
                return m.ENUM_VALUE1_CODE + m.ENUM_VALUE2_CODE + m.COMPANY_CODE;
            });
            // BA from value 1 of master 101, W from value 1 of master 102, then the company's code
            // C1.
            Assert.Equal("BAWC1", kodlar);
            Assert.Equal(1, Deger("SELECT COUNT(*) FROM MATERIAL_ASORTI_MASTER WHERE NAME = 'Yeni'"));

            var bedenler = Ekran(() => new TanimAsortiDetay(1), frm => (MATERIAL_ASORTI_DETAIL_S[])frm.bindingSource1.DataSource);
            // SIZE_CODE plus QUANTITY gives S1 and M2; sorting descending fixes the order whatever
            // order the list comes in.
            Assert.Equal(new[] { "S1", "M2" }, bedenler.Select(d => d.SIZE_CODE + d.QUANTITY).OrderByDescending(s => s));
        }

        [Fact]
        public void AsortiImportReportsABadRowInFrmImportAndWritesOnlyTheGoodOne()
        {
            // A header row, then two data rows; the second names size XXL, which is not seeded.
            string dosya = Sayfa(new object[] { "COMPANY", "ASORTI_CODE", "SIZE_CODE", "QUANTITY", "GENDER", "BRAND" },
                new object[] { "C1", "A9", "M", 4, "W", "BA" }, new object[] { "C1", "A9", "XXL", 1, "W", "BA" });

            string[] mesajlar = Ekran(() => new TanimAsortiMaster(), frm =>
            {
                string[] lines = null;
                Cevapla<Form>(f => DosyaSec(f, dosya), "DialogForm");
                // memoHata's lines are copied before DialogResult closes the import window.
                Cevapla<FrmImport>(f => { lines = f.memoHata.Lines; f.DialogResult = DialogResult.OK; });
                frm.bImport.PerformClick();
                return lines;
            });
            Assert.Equal(new[] { "2. satırda hata! SIZE_CODE XXL kayıtlı değil." }, mesajlar);
            // Quantity 4 of the good row reaches the new A9 master, and exactly one detail row is
            // written.
            Assert.Equal(4, Deger("SELECT QUANTITY FROM MATERIAL_ASORTI_MASTER WHERE CODE = 'A9'"));
            Assert.Equal(1, Deger("SELECT COUNT(*) FROM MATERIAL_ASORTI_DETAIL"));
        }

        /// <summary>
        /// Only the path is made; the file itself is not created here.
        /// </summary>
        internal static string YeniDosya() => Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");

        // An .xlsx in the temp folder holding the rows.
        private static string Sayfa(params object[][] satirlar)
        {
            string dosya = YeniDosya();
            var app = new Excel.Application();
            Excel._Workbook wb = app.Workbooks.Add();
            // Indexes are 0-based here and 1-based in Cells, so the first array lands in row 1
            // starting at column A.
            for (int r = 0; r < satirlar.Length; r++)
                for (int c = 0; c < satirlar[r].Length; c++)
                    wb.ActiveSheet.Cells[r + 1, c + 1] = satirlar[r][c];
            // Saved before Quit, so the file exists once the Excel instance has ended.
            wb.SaveAs(dosya);
            app.Quit();
            return dosya;
        }

        // The cells of an .xlsx from A1 to the given cell, as text.
        private static string[] Oku(string dosya, string son)
        {
            var app = new Excel.Application();
            Excel.Workbook wb = app.Workbooks.Open(dosya);
            // Value2 of a multi-cell range is a 2-D object array; the Cast below walks it row by
            // row, so up to E2 gives the five header cells, then the five data cells.
            object[,] hucreler = ((Excel.Worksheet)wb.Worksheets[1]).Range["A1", son].Value2;
            app.Quit();
            // Empty cells give null.
            return hucreler.Cast<object>().Select(h => h?.ToString()).ToArray();
        }

        // Mono's file dialogs: the file's path in the name box, then the dialog's button.
        internal static void DosyaSec(Form f, string dosya, string dugme = "Open")
        {
            // Every control at any depth, through Alt.
            var kontroller = f.Controls.Cast<Control>().SelectMany(Alt).ToList();
            // The exact type ComboBox with DropDown style, which skips derived boxes and drop-down
            // lists; the first found takes the path.
            kontroller.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = dosya;
            Tikla(f, dugme);
        }

        /// <summary>
        /// '&amp;' marks are removed, so a button shown as &amp;OK matches OK; the first match in
        /// Alt's depth-first order is clicked.
        /// </summary>
        internal static void Tikla(Form f, string dugme) => Alt(f).OfType<Button>().First(b => b.Text.Replace("&", "") == dugme).PerformClick();

        // Imports the sheet through "Excel'den Al" and exports the list through "Excel'e Ver" to a
        // new file, answering the file dialogs and the closing message; gives the import's lines.
        private string[] AlVeVer(Func<ITanimIslemleri> islem, string giris, string cikis) => Ekran(islem, frm =>
        {
            string[] lines = null;
            Cevapla<Form>(f => DosyaSec(f, giris), "DialogForm");
            Cevapla<FrmImport>(f => { lines = f.memoHata.Lines; f.DialogResult = DialogResult.OK; });
            frm.bImport.PerformClick();
            // The export's watchers start only after the import click returns, so they cannot
            // catch the import's file dialog.
            Cevapla<Form>(f => DosyaSec(f, cikis, "Save"), "DialogForm");
            // The message box shown after the export is dismissed with OK.
            Cevapla<Form>(f => Tikla(f, "OK"), "MessageBoxForm");
            frm.bExport.PerformClick();
            return lines;
        });

        [Fact]
        public void AnaBedenImportsASheetAndExportsTheList()
        {
            Sql("UPDATE GENERAL_SETTINGS SET VALUE_STR = 'VALTATRO' WHERE CODE = 'PROJECT'");
            string cikis = YeniDosya();
            var mesajlar = AlVeVer(() => new TanimAnaBeden(), Sayfa(new object[] { "Marka", "Cinsiyet", "Grup", "Beden", "Ana Beden" }, new object[] { "BA", "W", "SH", "M", "40" }), cikis);
            // The first line of the import window.
            Assert.Equal("İçe aktarım başarılı.", mesajlar[0]);
            // The header and the one imported row, read from A1 to E2.
            Assert.Equal(new[] { "BRAND", "GENDER", "MAINGROUP", "SIZE", "MAIN SIZE", "BA", "W", "SH", "M", "40" }, Oku(cikis, "E2"));
        }

        // Whether a wait form is on screen.
        internal static bool Bekleme() => Application.OpenForms.OfType<ZalveRel.WaitForm2>().Any(f => f.Visible);

        [Fact]
        public void AnaBedenImportOfAFileExcelCannotOpenLeavesNoWaitForm()
        {
            Sql("UPDATE GENERAL_SETTINGS SET VALUE_STR = 'VALTATRO' WHERE CODE = 'PROJECT'");
            string dosya = YeniDosya();
            File.WriteAllText(dosya, "Excel değil");
            bool acik = Ekran(() => new TanimAnaBeden(), frm =>
            {
                Cevapla<Form>(f => DosyaSec(f, dosya), "DialogForm");
                // For this screen the failure comes out of the click as an exception rather than
                // as a message box.
                Assert.ThrowsAny<Exception>(() => frm.bImport.PerformClick());
                // Read while the window is still open, before Ekran closes it.
                return Bekleme();
            });
            Assert.False(acik);
        }

        [Fact]
        public void AnaBedenExportLeavesNoWaitFormUnderAnotherProjectNorOverItsErrorMessage()
        {
            // The seed's RENRIREX has no main size export.
            Assert.False(Ekran(() => new TanimAnaBeden(), frm => { frm.bExport.PerformClick(); return Bekleme(); }));

            Sql("UPDATE GENERAL_SETTINGS SET VALUE_STR = 'VALTATRO' WHERE CODE = 'PROJECT'");
            // Brand 9 has no code, so writing its row fails.
            Sql("INSERT INTO MAIN_SIZE (MATERIAL_ATTRIBUTE1_ID, MATERIAL_ATTRIBUTE2_ID, MATERIAL_ATTRIBUTE3_ID, SIZE_ID, MAIN_SIZE1) VALUES (9, 1, 1, 1, 0)");
            // The first value is whether the wait form was visible while the error box was up, the
            // second whether it was after the click returned.
            var (ileMesaj, sonra) = Ekran(() => new TanimAnaBeden(), frm =>
            {
                // True until the watcher overwrites it, so a box that never opens fails the
                // assertion.
                bool m = true;
                Cevapla<Form>(f => { m = Bekleme(); Tikla(f, "OK"); }, "MessageBoxForm");
                frm.bExport.PerformClick();
                return (m, Bekleme());
            });
            Assert.False(ileMesaj);
            Assert.False(sonra);
        }

        [Fact]
        public void OrderListExportsTheTransferSheetUnderSollalioAndClosesTheWaitForm()
        {
            Sql("UPDATE GENERAL_SETTINGS SET VALUE_STR = 'SOLLALIO' WHERE CODE = 'PROJECT'");
            Sql("INSERT INTO SEASON (ID, CODE) VALUES (2, 'SS26')");
            Sql("INSERT INTO STORE (ID, COMPANY_ID, CODE, NAME, DEFAULT_WH_ID) VALUES (1, 1, 'S1', 'Mağaza 1', 10)");
            Sql("INSERT INTO ORDER_SUMM (COMPANY_ID, SEASON_ID, WH_ID, ORDER_QTY, SHIP_QTY) VALUES (1, 2, 10, 5, 0)");
            string cikis = YeniDosya();
            var (acik, basliklar) = Ekran(() => new TanimOrderList(), frm =>
            {
                // The seeded order row must be listed before the export runs.
                Assert.IsType<ORDER_SUMM_S>(frm.bindingSource1.Current);
                Cevapla<Form>(f => DosyaSec(f, cikis, "Save"), "DialogForm");
                frm.bExport.PerformClick();
                return (Bekleme(), Basliklar(frm));
            });
            Assert.False(acik);
            Assert.Equal(new[] { "MARKA", "SEZON", "GRUP", "CİNSİYET", "MODEL", "BEDEN", "MAĞAZA", "SİPARİŞ", "SEVK", "RENK" }, basliklar);
            // Of the row-1 range up to I1, only A1 is checked.
            Assert.Equal("KAYNAK MAĞAZA KOD", Oku(cikis, "I1")[0]);
        }

        [Fact]
        public void OptionImportsASheetAndExportsTheList()
        {
            Sql("UPDATE GENERAL_SETTINGS SET VALUE_STR = 'ARF' WHERE CODE = 'PROJECT'");
            Sql("INSERT INTO MATERIAL_OPTION (CODE, COMPANY_ID, ATTRIBUTE3_ID) VALUES ('O1', 1, 5)");
            string cikis = YeniDosya();
            var mesajlar = AlVeVer(() => new TanimOption(), Sayfa(new object[] { "OPTION", "TR1TO2" }, new object[] { "O1", "7" }), cikis);
            // The last line of the import window.
            Assert.Equal("Options updated...", mesajlar.Last());
            Assert.Equal(new[] { "OPTION", "TR1TO2", "O1", "7" }, Oku(cikis, "B2"));
        }

        // Düzenle on the first row: a value typed into the edit window, then İptal; gives the listed
        // row afterwards.
        private T Iptal<T>(Func<ITanimIslemleri> islem, string satir, object deger) => Ekran(islem, frm =>
        {
            Cevapla<FrmEditInsertForm>(f => { f.vGridControl1.Rows[satir].Properties.Value = deger; Tikla(f, "İptal"); });
            frm.bEdit.PerformClick();
            // Cast to the screen's row type once the edit window has been cancelled.
            return (T)frm.bindingSource1.Current;
        });

        [Fact]
        public void EditWindowsCancelledLeaveTheListedRowAsItWas()
        {
            Sql("INSERT INTO STORE (ID, COMPANY_ID, CODE, NAME, CLOSED) VALUES (1, 1, 'S1', 'Store one', 0)");
            Sql("INSERT INTO PARCEL_LIMIT (MATERIAL_ATTRIBUTE1_ID, MATERIAL_ATTRIBUTE2_ID, MATERIAL_ATTRIBUTE3_ID, QTY) VALUES (1, 1, 1, 6)");
            Sql("INSERT INTO MATERIAL_ASORTI_MASTER (COMPANY_ID, CODE, NAME, ENUM_MASTER1_ID, ENUM_VALUE1_ID, ENUM_MASTER2_ID, ENUM_VALUE2_ID, QUANTITY) VALUES (1, 'A1', 'Asorti', 101, 1, 102, 1, 3)");
            Sql("INSERT INTO MATERIAL_OPTION (CODE, COMPANY_ID, ATTRIBUTE3_ID) VALUES ('O1', 1, 5)");
            // Seeded values against typed ones: Store one against Yeni ad, 6 against 12, Asorti
            // against Yeni, then 5 against 7 for the option.
            Assert.Equal("Store one", Iptal<RENVAREN_SUBE_S>(() => new TanimSube(), "rowSUBE_ADI", "Yeni ad").SUBE_ADI);
            Assert.Equal(6, Iptal<PARCEL_LIMIT_S>(() => new TanimKoliLimit(), "rowQTY", 12).QTY);
            Assert.Equal("Asorti", Iptal<MATERIAL_ASORTI_MASTER_S>(() => new TanimAsortiMaster(), "rowNAME", "Yeni").NAME);
            // Changed only before the option screen, after the other three were checked under the
            // seed's project.
            Sql("UPDATE GENERAL_SETTINGS SET VALUE_STR = 'ARF' WHERE CODE = 'PROJECT'");
            Assert.Equal(5, Iptal<GENERIC_SURROGATE>(() => new TanimOption(), "rowID2", "7").ID2);
        }

        [Fact]
        public void SubeSavesAGridEditAfterAnotherUserDeletedABranch()
        {
            Sql("INSERT INTO STORE (ID, COMPANY_ID, CODE, NAME, CLOSED) VALUES (1, 1, 'S1', 'Store one', 0), (2, 1, 'S2', 'Store two', 0)");
            Ekran(() => new TanimSube(), frm =>
            {
                // Deleted after the list is loaded, so the grid still shows both stores.
                Sql("DELETE FROM STORE WHERE ID = 1");
                // Row 1 is store 2, which must still be saved.
                GridEdit(frm, "SUBE_ADI", "Yeni ad", 1);
                return 0;
            });
            // Exactly one row, store 2, carries the new name.
            Assert.Equal(1, Deger("SELECT COUNT(*) FROM STORE WHERE ID = 2 AND NAME = 'Yeni ad'"));
        }

        [Fact]
        public void AsortiMasterEditWindowStaysOpenWithItsValuesWhenTheSaveFails()
        {
            Sql("INSERT INTO MATERIAL_ASORTI_MASTER (COMPANY_ID, CODE, NAME, ENUM_MASTER1_ID, ENUM_VALUE1_ID, ENUM_MASTER2_ID, ENUM_VALUE2_ID, QUANTITY) VALUES (1, 'A1', 'Asorti', 101, 1, 102, 1, 3)");
            var ad = Ekran(() => new TanimAsortiMaster(), frm =>
            {
                string kalan = null;
                // Another user deletes the assortment, so the update fails.
                Sql("DELETE FROM MATERIAL_ASORTI_MASTER");
                // The first edit window gets the new name and Kaydet; the update then fails on the
                // deleted row.
                Cevapla<FrmEditInsertForm>(f => { f.vGridControl1.Rows["rowNAME"].Properties.Value = "Yeni"; Tikla(f, "Kaydet"); });
                Cevapla<Form>(m =>
                {
                    Tikla(m, "OK");
                    // Started only after the error box is dismissed, so it reads the edit window
                    // after the failed save, not before it, and then cancels.
                    Cevapla<FrmEditInsertForm>(f => { kalan = (string)f.vGridControl1.Rows["rowNAME"].Properties.Value; Tikla(f, "İptal"); });
                }, "MessageBoxForm");
                frm.bEdit.PerformClick();
                return kalan;
            });
            Assert.Equal("Yeni", ad);
        }

        // Imports a file that is no workbook: gives the caption of the message shown and whether a
        // wait form is still on screen.
        private (string, bool) BozukAl(Func<ITanimIslemleri> islem) => Ekran(islem, frm =>
        {
            // Plain text under an .xlsx name.
            string dosya = YeniDosya();
            File.WriteAllText(dosya, "no workbook");
            string baslik = null;
            Cevapla<Form>(f => DosyaSec(f, dosya), "DialogForm");
            Cevapla<Form>(m => { baslik = m.Text; Tikla(m, "OK"); }, "MessageBoxForm");
            frm.bImport.PerformClick();
            return (baslik, Bekleme());
        });

        [Fact]
        public void ImportsOfAFileThatIsNoWorkbookShowTheErrorAndCloseTheWaitForm()
        {
            Sql("UPDATE GENERAL_SETTINGS SET VALUE_STR = 'ARF' WHERE CODE = 'PROJECT'");
            // Each screen must show "HATA !" and leave no wait form.
            Assert.Equal(("HATA !", false), BozukAl(() => new TanimAsortiMaster()));
            Assert.Equal(("HATA !", false), BozukAl(() => new TanimKoliLimit()));
            Assert.Equal(("HATA !", false), BozukAl(() => new TanimOption()));
        }

        [Fact]
        public void KoliLimitExportThatFailsOnARowWithoutASourceNameClosesTheWaitForm()
        {
            Sql("INSERT INTO PARCEL_LIMIT (MATERIAL_ATTRIBUTE1_ID, MATERIAL_ATTRIBUTE2_ID, MATERIAL_ATTRIBUTE3_ID, QTY) VALUES (1, 1, 1, 6)");
            Assert.False(Ekran(() => new TanimKoliLimit(), frm =>
            {
                // The export's error box is dismissed; only whether a wait form is left after the
                // click is asserted.
                Cevapla<Form>(m => Tikla(m, "OK"), "MessageBoxForm");
                frm.bExport.PerformClick();
                return Bekleme();
            }));
        }

        /// <summary>
        /// Depth-first: the control itself, then each child's subtree in order.
        /// </summary>
        internal static System.Collections.Generic.IEnumerable<Control> Alt(Control c) =>
            new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(Alt));

        [Fact]
        public void SubeListsAndSavesAGridEdit()
        {
            Sql("INSERT INTO STORE (ID, COMPANY_ID, CODE, NAME, CLOSED) VALUES (1, 1, 'S1', 'Store one', 0), (2, 1, 'S2', 'Store two', 0)");
            var ad = Ekran(() => new TanimSube(), frm =>
            {
                // Row 0 is store S1.
                GridEdit(frm, "SUBE_ADI", "Yeni ad");
                // The M check cell, read-only as the screen sets it, opens no editor.
                var m = frm.gridControl1.Columns.Cast<DataGridViewColumn>().First(c => c.DataPropertyName == "ATTRIBUTE12");
                frm.gridControl1.CurrentCell = frm.gridControl1.Rows[0].Cells[m.Index];
                // BeginEdit(true) returns false when no editor opens, so false shows the cell is
                // read-only.
                var sonuc = (((RENVAREN_SUBE_S)frm.bindingSource1.Current).CODE, frm.gridControl1.BeginEdit(true));
                // The columns keep their places when the list is loaded again, and after a Sil of the last row.
                var once = Basliklar(frm);
                frm.bRefresh.PerformClick();
                Assert.Equal(once, Basliklar(frm));
                // Position 1 is the last of the two stores; the delete is confirmed with Yes.
                frm.bindingSource1.Position = 1;
                Cevapla<Form>(f => Tikla(f, "Yes"), "MessageBoxForm");
                frm.bDelete.PerformClick();
                Assert.Equal(once, Basliklar(frm));
                return sonuc;
            });
            // The code of the edited row and no editor on the check cell.
            Assert.Equal(("S1", false), ad);
            Assert.Equal(1, Deger("SELECT COUNT(*) FROM STORE WHERE NAME = 'Yeni ad'"));
        }

        // Picks an item of a drop-down cell as the user does: the cell edited, the item chosen in its box.
        private static void Sec(DataGridView grid, int satir, string metin)
        {
            // Column 1 holds the values in the edit window's grid, one row per field.
            grid.CurrentCell = grid[1, satir];
            grid.BeginEdit(true);
            var kutu = (ComboBox)grid.EditingControl;
            // FindStringExact gives -1 when the text is missing, which leaves nothing selected.
            kutu.SelectedIndex = kutu.FindStringExact(metin);
            // EndEdit commits the pick to the cell so the grid's own handlers see it.
            grid.EndEdit();
        }

        [Fact]
        public void KoliLimitInsertSavesTheValuesPickedInItsDropDowns()
        {
            // A KAYNAK master with value 11, shown as Depo A, and a second gender value 2, shown
            // as Erkek.
            Sql("INSERT INTO ENUM_MASTER (ID, CODE) VALUES (104, 'KAYNAK')");
            Sql("INSERT INTO ENUM_DETAIL (MASTER_ID, VALUE_ID, CODE, VALUE_DISPLAY) VALUES (104, 11, 'D', 'Depo A'), (102, 2, 'M', 'Erkek')");
            Ekran(() => new TanimKoliLimit(), frm =>
            {
                Cevapla<FrmEditInsertForm>(f =>
                {
                    Sec(f.vGridControl1, f.vGridControl1.Rows["rowMATERIAL_ATTRIBUTE1_ID"].Index, "Depo A");
                    Sec(f.vGridControl1, f.vGridControl1.Rows["rowMATERIAL_ATTRIBUTE2_ID"].Index, "Erkek");
                    Kaydet(f, "rowQTY", 12);
                });
                frm.bInsert.PerformClick();
                return 0;
            });
            // One number checks three columns: 11 * 1000000 + 2 * 1000 + 12 = 11002012 for source
            // 11, gender 2 and quantity 12.
            Assert.Equal(11002012, Deger("SELECT MATERIAL_ATTRIBUTE1_ID * 1000000 + MATERIAL_ATTRIBUTE2_ID * 1000 + QTY FROM PARCEL_LIMIT"));
        }

        [Fact]
        public void KoliLimitDeletesItsLastRowAndStaysOnTheRowBefore()
        {
            Sql("INSERT INTO PARCEL_LIMIT (MATERIAL_ATTRIBUTE1_ID, MATERIAL_ATTRIBUTE2_ID, MATERIAL_ATTRIBUTE3_ID, QTY) VALUES (1, 1, 1, 6), (1, 1, 1, 8)");
            var kalan = Ekran(() => new TanimKoliLimit(), frm =>
            {
                // The grid's own binding settles first (it makes row 0 current), then the last row is chosen.
                Application.DoEvents();
                frm.bindingSource1.Position = 1;
                Cevapla<Form>(f => Tikla(f, "Yes"), "MessageBoxForm");
                frm.bDelete.PerformClick();
                // After the delete, the current row must be the earlier one, with quantity 6.
                return ((PARCEL_LIMIT_S)frm.bindingSource1.Current).QTY;
            });
            Assert.Equal(6, kalan);
            Assert.Equal(1, Deger("SELECT COUNT(*) FROM PARCEL_LIMIT"));
        }

        [Fact]
        public void OptionListsAndSavesTheEditWindow()
        {
            Sql("UPDATE GENERAL_SETTINGS SET VALUE_STR = 'ARF' WHERE CODE = 'PROJECT'");
            Sql("INSERT INTO MATERIAL_OPTION (CODE, COMPANY_ID, ATTRIBUTE3_ID) VALUES ('O1', 1, 5)");
            var kod = Ekran(() => new TanimOption(), frm =>
            {
                // The typed 7 must end up in ATTRIBUTE3_ID, which was seeded as 5.
                Cevapla<FrmEditInsertForm>(f => Kaydet(f, "rowID2", "7"));
                frm.bEdit.PerformClick();
                return (((GENERIC_SURROGATE[])frm.bindingSource1.DataSource).Single().STRVAL1, Basliklar(frm));
            });
            Assert.Equal("O1", kod.Item1);
            // The grid shows two columns, the option code and TR1TO2.
            Assert.Equal(new[] { "OPTION KODU", "TR1TO2" }, kod.Item2);
            Assert.Equal(7, Deger("SELECT ATTRIBUTE3_ID FROM MATERIAL_OPTION WHERE CODE = 'O1'"));
        }
    }
}
