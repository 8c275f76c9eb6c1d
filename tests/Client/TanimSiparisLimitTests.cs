/*
 * Covers the order list, sending-limit detail, store capacity and trend factor screens in
 * FrmTanimForm against the seeded database. Windows are opened with Ac directly, without
 * OnOwnThread or Ekran, and the caller closes each one. Saved values are read back through the
 * Dagitim client from Kullanici.Instance.Servisler. The constructor seeds one record for each
 * screen, linked through store 1, warehouse 10, calendar day 1, main group 31 and gender 21.
 * Changes are made on the binding source's current object and sent with updateGrid, and dialogs
 * are answered with TanimTests.Cevapla registered before the click that opens them.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalmeVel.EltevanServiceReferenceCL;
using Xunit;
using ZalveRel.Moduller.Genel.TanimSiniflari;
using ZalveRel.Moduller.GenelTanimFormu;
using ZalveRel.Moduller.Tanimlar.GenelTanimFormu;

namespace Tests.Client
{
    /// <summary>
    /// The order list, sending-limit detail, store capacity and trend factor screens in their
    /// window against the service: each lists its rows and sends one change; the sending-limit
    /// export leaves no wait form on screen.
    /// </summary>
    public class TanimSiparisLimitTests : ClientTestBase
    {
        public TanimSiparisLimitTests()
        {
            // The windows would otherwise finish each service call through the calling thread's
            // window context, which that thread is blocking.
            System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = false;
            Sql("INSERT INTO ENUM_MASTER (ID, CODE) VALUES (1, 'GENDER'), (2, 'MAINGROUP')");
            Sql("INSERT INTO ENUM_DETAIL (MASTER_ID, VALUE_ID, CODE, VALUE_DISPLAY) VALUES (1, 21, 'W', 'Kadın'), (2, 31, 'G1', 'Elbise')");
            Sql("INSERT INTO SEASON (ID, CODE) VALUES (2, 'SS26')");
            Sql("INSERT INTO STORE (ID, COMPANY_ID, CODE, NAME, DEFAULT_WH_ID) VALUES (1, 1, 'S1', 'Mağaza 1', 10)");
            // WH_ID 10 matches store 1's DEFAULT_WH_ID; the listed order row is expected to carry
            // that store's name.
            Sql("INSERT INTO ORDER_SUMM (COMPANY_ID, SEASON_ID, WH_ID, ORDER_QTY, SHIP_QTY) VALUES (1, 2, 10, 5, 0)");
            Sql("INSERT INTO CALENDAR (ID, DATE, MONTH, MONTH_NAME, YEAR) VALUES (1, '2026-03-01', 3, 'Mart', 2026)");
            Sql("INSERT INTO SENDING_LIMIT (ID, COMPANY_ID, SEASON_ID, PERIOD_TYPE) VALUES (1, 1, 2, 1)");
            // Detail of limit 1 for main group 31 on calendar day 1, whose MONTH_NAME and YEAR the
            // screen is expected to show beside MAX_QTY 100.
            Sql("INSERT INTO SENDING_LIMIT_DETAIL (MASTER_ID, MAINGROUP_ID, CALENDAR_ID, MAX_QTY) VALUES (1, 31, 1, 100)");
            Sql("INSERT INTO STR_PHYSICAL_CPC (STORE_ID, MATERIAL_ENUM1_VALUE_ID, MATERIAL_ENUM2_VALUE_ID, PRODUCT_QTY, OPTION_QTY) VALUES (1, 21, 31, 500, 40)");
            Sql("INSERT INTO SALES_FACTOR (COMPANY_ID, MAINGROUP_ID, CALENDAR_ID, FACTOR, SALES, INV_SALES) VALUES (1, 31, 1, 1.1, 0, 0)");
            Assert.True(Baglan("admin"));
        }

        /// <summary>
        /// Builds and shows the window on the calling thread and returns it open; closing it is
        /// left to the caller.
        /// </summary>
        private static FrmTanimForm Ac(ITanimIslemleri tanim)
        {
            FrmTanimForm frm = new FrmTanimForm(tanim);
            frm.Show();
            return frm;
        }

        [Fact]
        public void ScreensListTheirRowsAndSendAChange()
        {
            // Reads back what each screen sent, apart from the windows and their bindings.
            var servis = ZalveRel.Moduller.Giris.Kullanici.Instance.Servisler.getDagitimClient();

            var siparis = new TanimOrderList();
            FrmTanimForm frm = Ac(siparis);
            var o = Assert.IsType<ORDER_SUMM_S>(frm.bindingSource1.Current);
            // Tuples compare element by element, so one assertion covers the joined company,
            // season and store names and the quantity column's caption.
            Assert.Equal(("C1", "SS26", "Mağaza 1", "SİPARİŞ"), (o.COMPANY, o.SEASON, o.STORE, frm.gridView1.Columns["ORDER_QTY"].Caption));
            Assert.False(frm.gridView1.Columns["ID"].Visible);
            frm.Close();

            // Built for the seeded SENDING_LIMIT with ID 1.
            var limit = new TanimSevkLimitDetay(1);
            frm = Ac(limit);
            var l = Assert.IsType<SENDING_LIMIT_S>(frm.bindingSource1.Current);
            Assert.Equal(("Mart", "2026", 100), (l.MONTH_NAME, l.YEAR_NAME, l.MAX_QTY));
            // Edited on the bound object; updateGrid sends it, and the service must then return 80
            // instead of 100.
            l.MAX_QTY = 80;
            limit.updateGrid();
            Assert.Equal(80, servis.getSendingLimitDetail(1).Single().MAX_QTY);
            frm.Close();

            var kapasite = new TanimStrPhysicalCpc();
            frm = Ac(kapasite);
            var c = Assert.IsType<STR_PHYSICAL_CPC_S>(frm.bindingSource1.Current);
            // The gender value's display text and the column's caption are checked together with
            // the store name.
            Assert.Equal(("Mağaza 1", "Kadın", "CİNSİYET"), (c.STORE, c.MATERIAL_ENUM1_VALUE_DISPLAY, frm.gridView1.Columns["MATERIAL_ENUM1_VALUE_DISPLAY"].Caption));
            c.PRODUCT_QTY = 450;
            kapasite.updateGrid();
            Assert.Equal(450, servis.getStrPhysicalCpc().Single().PRODUCT_QTY);
            frm.Close();

            var trend = new TanimTrendKatsayi();
            frm = Ac(trend);
            var f = Assert.IsType<SALES_FACTOR_S>(frm.bindingSource1.Current);
            // The seeded 1.1 is compared as a decimal, as FACTOR is typed.
            Assert.Equal(("C1", "Elbise", 1.1m), (f.COMPANY, f.MAINGROUP, f.FACTOR));
            f.FACTOR = 1.3m;
            trend.updateGrid();
            Assert.Equal(1.3m, servis.getSalesFactor().Single().FACTOR);
            frm.Close();
        }

        [Fact]
        public void SevkLimitExportErrorLeavesNoWaitFormOverItsMessage()
        {
            // Main group 99 has no name, so writing its row fails.
            Sql("INSERT INTO SENDING_LIMIT_DETAIL (MASTER_ID, MAINGROUP_ID, CALENDAR_ID, MAX_QTY) VALUES (1, 99, 1, 5)");
            FrmTanimForm frm = Ac(new TanimSevkLimitDetay(1));
            // Starts true so a missing message box fails the test; the watcher stores whether the
            // wait form was still up behind the box.
            bool ileMesaj = true;
            TanimTests.Cevapla<System.Windows.Forms.Form>(f => { ileMesaj = TanimTests.Bekleme(); TanimTests.Tikla(f, "OK"); }, "MessageBoxForm");
            frm.bExport.PerformClick();
            // Checked after the click returns, when the message box has already been answered.
            Assert.False(TanimTests.Bekleme());
            Assert.False(ileMesaj);
            frm.Close();
        }

        // Düzenle on the first row: a value typed into the edit window, then İptal; gives the listed
        // row afterwards.
        private static object Iptal(ITanimIslemleri tanim, string satir, object deger)
        {
            FrmTanimForm frm = Ac(tanim);
            TanimTests.Cevapla<FrmEditInsertForm>(f => { f.vGridControl1.Rows[satir].Properties.Value = deger; TanimTests.Tikla(f, "İptal"); });
            frm.bEdit.PerformClick();
            // The window is closed first; the binding source still holds the row, which must show
            // the value from before the edit window.
            frm.Close();
            return frm.bindingSource1.Current;
        }

        [Fact]
        public void CapacityAndTrendEditWindowsCancelledLeaveTheListedRowAsItWas()
        {
            // 500 stays although 450 was typed before İptal, and 1.1 stays although 1.3 was.
            Assert.Equal(500, ((STR_PHYSICAL_CPC_S)Iptal(new TanimStrPhysicalCpc(), "rowPRODUCT_QTY", 450)).PRODUCT_QTY);
            Assert.Equal(1.1m, ((SALES_FACTOR_S)Iptal(new TanimTrendKatsayi(), "rowFACTOR", 1.3m)).FACTOR);
        }

        [Fact]
        public void CapacityAndTrendImportsOfAFileThatIsNoWorkbookShowTheErrorAndCloseTheWaitForm()
        {
            // A fresh temp path with an .xlsx extension that holds plain text.
            string dosya = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");
            File.WriteAllText(dosya, "no workbook");
            foreach (ITanimIslemleri tanim in new ITanimIslemleri[] { new TanimStrPhysicalCpc(), new TanimTrendKatsayi() })
            {
                FrmTanimForm frm = Ac(tanim);
                string baslik = null;
                // Both watchers start before the click: the file dialog is answered first, then
                // the error box's caption is recorded and the box dismissed.
                TanimTests.Cevapla<Form>(f => TanimTests.DosyaSec(f, dosya), "DialogForm");
                TanimTests.Cevapla<Form>(m => { baslik = m.Text; TanimTests.Tikla(m, "OK"); }, "MessageBoxForm");
                frm.bImport.PerformClick();
                // The caption "HATA !" and no wait form left are expected for each of the two
                // screens.
                Assert.Equal(("HATA !", false), (baslik, TanimTests.Bekleme()));
                frm.Close();
            }
        }
    }
}
