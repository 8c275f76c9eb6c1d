using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using CalmeVel.EltevanServiceReferenceCL;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraPivotGrid;
using Xunit;
using ZalveRel.Moduller.Genel;
using ZalveRel.Moduller.MDagitim.Forms;
using ZalveRel.Moduller.MDagitim.MVC.View;
using ZalveRel.Moduller.MSimulasyon.Forms;
using ZalveRel.Moduller.Tanimlar.GenelTanimFormu;

namespace Tests.Client
{
    /// <summary>
    /// The distribution screen's windows against the service: today's distributions, the merge of
    /// distributions, the orders and the capacity, and the screen's sends to the ERP and the WMS.
    /// </summary>
    public class DagitimPencereTests : ClientTestBase
    {
        // Distributions 1 and 2 by performance (method 4) made today, 3 by performance yesterday, 4 by
        // order (method 1) today, 5 by performance today but approved for the ERP.
        public DagitimPencereTests()
        {
            Sql("INSERT INTO DST_MASTER (ID, DST_METHOD, REC_DATE, ERP_ONAY) VALUES (1, 4, {0}, NULL), (2, 4, {0}, 0), (3, 4, {1}, NULL), (4, 1, {0}, NULL), (5, 4, {0}, 1)",
                DateTime.Now, DateTime.Now.AddDays(-1));
            Sql("INSERT INTO DST_DETAIL (MASTER_ID, PRODUCT_ID, SOURCE_WH_ID, TARGET_WH_ID, QTY) VALUES (1, 1, 10, 20, 3), (2, 1, 10, 30, 4), (2, 1, 10, 40, 5), (3, 1, 10, 20, 6)");
            Assert.True(Baglan("admin"));
        }

        // Opens the window, hands it to the check and closes it, on a thread of its own.
        private static T Ac<F, T>(Func<F> yeni, Func<F, T> bak) where F : Form => OnOwnThread(() =>
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            F frm = yeni();
            frm.Show();
            T sonuc = bak(frm);
            frm.Close();
            return sonuc;
        });

        [Fact]
        public void TodaysDistributionsListTheLinesMadeToday()
        {
            var satirlar = Ac(() => new FrmDagitimRapor(), f => (RENVAREN_DGT_DETAY_VIEW[])f.gridControl1.DataSource);
            Assert.Equal(new[] { (1L, 3), (2L, 4), (2L, 5) }, satirlar.Select(d => (d.BASLIK_ID, d.MIKTAR)).OrderBy(d => d));
            Assert.Equal(DateTime.Today, satirlar[0].TARIH);
        }

        [Fact]
        public void MergeMovesTheChosenDistributionsLinesUnderTheFirst()
        {
            var (once, sonra, detay) = Ac(() => new FrmDagitimBirlestirme(DagitimTipi.TOPLAMAP), f =>
            {
                var ilk = ((DST_MASTER[])f.gridBaslik.DataSource).Select(m => m.ID).ToArray();
                f.gridBaslik.ClearSelection();
                f.gridBaslik.Rows[0].Selected = f.gridBaslik.Rows[1].Selected = true;
                PlanEkranTests.kutulariKapat();
                f.btnBirlestir.PerformClick();
                return (ilk, ((DST_MASTER[])f.gridBaslik.DataSource).Select(m => m.ID).ToArray(), ((DST_DETAIL_S[])f.gridDetay.DataSource).Length);
            });
            Assert.Equal(new long[] { 1, 2, 3 }, once);
            Assert.Equal(new long[] { 1, 3 }, sonra);
            Assert.Equal(3, detay);
            using (var db = new EltevanEntitiyLibrarySc.DataPortEntitiesSc())
                Assert.Equal(new long[] { 1, 1, 1, 3 }, db.DST_DETAIL.Select(d => d.MASTER_ID).OrderBy(m => m).ToArray());
        }

        // Delete mode on distribution 2 (lines to 30, 40, 50): a delete with nothing ticked, then with
        // the lines to 30 and 50 ticked; back in view mode the reloaded distribution shows the line to 40.
        [Fact]
        public void DeleteModeDeletesTheTickedLines()
        {
            Sql("UPDATE GENERAL_SETTINGS SET VALUE_STR = 'RENRIREX' WHERE CODE = 'PROJECT'");
            Sql("INSERT INTO DST_DETAIL (MASTER_ID, PRODUCT_ID, SOURCE_WH_ID, TARGET_WH_ID, QTY) VALUES (2, 1, 10, 50, 6)");
            Func<long[]> hedefler = () => { using (var db = new EltevanEntitiyLibrarySc.DataPortEntitiesSc()) return db.DST_DETAIL.Where(d => d.MASTER_ID == 2).Select(d => d.TARGET_WH_ID).ToArray(); };
            var (bosta, kutu, satirlar) = Ac(() => new FrmDagitim(), f =>
            {
                var kutular = PlanEkranTests.kutulariKapat();
                var dugmeler = f.Controls.OfType<RibbonControl>().Single().Items.OfType<ToolStripMenuItem>().SelectMany(p => p.DropDownItems.OfType<BarItem>()).ToList();
                f.loadDagitim(2);
                dugmeler.Single(b => b.Caption == "Silme Modu").PerformClick();
                dugmeler.Single(b => b.Caption == "Seçilen Satırları Sil").PerformClick();
                long[] ilk = hedefler();
                var pg = f.panelDagitim.Controls.OfType<PivotGridControl>().Single();
                foreach (var d in f._controller._model1.getDagitimlar().Where(d => d.H_DEPO_ID != 40))
                {
                    DagitimYontemTests.Tikla(pg, "SEC", d);
                    Application.DoEvents();
                }
                dugmeler.Single(b => b.Caption == "Seçilen Satırları Sil").PerformClick();
                dugmeler.Single(b => b.Caption == "Görünüm Modu").PerformClick();
                return (ilk, kutular, pg.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + "=" + r.Cells[3].Value).ToArray());
            });
            Assert.Equal(new long[] { 30, 40, 50 }, bosta);
            Assert.Empty(kutu);
            Assert.Equal(new long[] { 40 }, hedefler());
            Assert.Equal(new[] { "40=5" }, satirlar);
        }

        private static BarItem Dugme(FrmDagitim f, string baslik) =>
            f.Controls.OfType<RibbonControl>().Single().Items.OfType<ToolStripMenuItem>().SelectMany(p => p.DropDownItems.OfType<BarItem>()).Single(b => b.Caption == baslik);

        // Closes each result window of an ERP send as it opens and keeps its lines.
        private static List<string[]> sonuclariKapat()
        {
            var sonuclar = new List<string[]>();
            var t = new Timer { Interval = 200 };
            t.Tick += (s, e) => Application.OpenForms.OfType<FrmImport>().ToList().ForEach(f => { sonuclar.Add(f.memoHata.Lines); f.Close(); });
            t.Start();
            return sonuclar;
        }

        // Distribution 1 gets a second line (product 2) dated a day earlier: sent with the order
        // service down the window says why; sent again, each day goes as an order of its own line.
        [Fact]
        public void ErpSendMakesAnOrderOfEachDaysLines()
        {
            Sql("UPDATE GENERAL_SETTINGS SET VALUE_STR = 'RENRIREX' WHERE CODE = 'PROJECT'");
            Sql("INSERT INTO DST_DETAIL (MASTER_ID, PRODUCT_ID, SOURCE_WH_ID, TARGET_WH_ID, QTY) VALUES (1, 2, 10, 20, 2)");
            DisServisler.RenrirexServis.Siparisler.Clear();
            var sonuclar = Ac(() => new FrmDagitim(), f =>
            {
                var pencereler = sonuclariKapat();
                f.loadDagitim(1);
                f._controller._model1.getDagitimlar().Single(d => d.PRODUCT_ID == 2).DST_DATE = DateTime.Today.AddDays(-1);
                Dugme(f, "ERP Dağıtım Emri Gönder").PerformClick();
                var servis = DisServisler.RenrirexServis.Baslat(ConfigurationManager.AppSettings["renrirexServis"]);
                Dugme(f, "ERP Dağıtım Emri Gönder").PerformClick();
                servis.Close();
                return pencereler;
            });
            Assert.NotEmpty(sonuclar[0][0]);
            Assert.Equal("1: 10->20 3 adet; 2: 10->20 2 adet", sonuclar[1][2]);
            Assert.All(DisServisler.RenrirexServis.Siparisler, o => Assert.Equal(1L, (long)o["vellaviaId"]));
        }

        // The test send to SAP: store 2's warehouse 20 is plant P020; each day's order holds its line.
        [Fact]
        public void ErpTestSendGivesSapTheReceiversPlant()
        {
            Sql("UPDATE GENERAL_SETTINGS SET VALUE_STR = 'RENRIREX' WHERE CODE = 'PROJECT'");
            Sql("INSERT INTO DST_DETAIL (MASTER_ID, PRODUCT_ID, SOURCE_WH_ID, TARGET_WH_ID, QTY) VALUES (1, 2, 10, 20, 2)");
            Sql("INSERT INTO STORE (ID, CODE, NAME, DEFAULT_WH_ID) VALUES (1, 'S1', 'Mağaza 1', 10), (2, 'S2', 'Mağaza 2', 20)");
            Sql("INSERT INTO RENVAREN_GNL_T_WH_SAP (WH_ID, WERKS, LGORT) VALUES (10, 'P010', 'L1'), (20, 'P020', 'L2')");
            var sonuclar = Ac(() => new FrmDagitim(), f =>
            {
                var pencereler = sonuclariKapat();
                typeof(FrmDagitim).GetField("test", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(f, true);
                f.loadDagitim(1);
                f._controller._model1.getDagitimlar().Single(d => d.PRODUCT_ID == 2).DST_DATE = DateTime.Today.AddDays(-1);
                var servis = DisServisler.SiTransferEmriServis.Baslat(ConfigurationManager.AppSettings["sapTransferEmriOS"]);
                Dugme(f, "ERP Dağıtım Emri Gönder").PerformClick();
                servis.Close();
                return pencereler;
            });
            Assert.Equal(new[] { "P010-L1->P020-L2: S: 1 kalem, 2 adet", "P010-L1->P020-L2: S: 1 kalem, 3 adet" },
                sonuclar.Single().Where(l => l.StartsWith("VellaviaType:")).Select(l => l.Substring(l.IndexOf(' ') + 1)).OrderBy(l => l));
        }

        // A BR distribution by need (method 0) sent with the IntegratorService down: the window says why.
        [Fact]
        public void BrErpSendWithTheIntegratorDownSaysWhy()
        {
            Sql("UPDATE GENERAL_SETTINGS SET VALUE_STR = 'BR' WHERE CODE = 'PROJECT'");
            Sql("INSERT INTO DST_MASTER (ID, DST_METHOD, REC_DATE) VALUES (6, 0, {0})", DateTime.Now);
            Sql("INSERT INTO DST_DETAIL (MASTER_ID, PRODUCT_ID, SOURCE_WH_ID, TARGET_WH_ID, QTY) VALUES (6, 1, 10, 20, 3)");
            var sonuclar = Ac(() => new FrmDagitim(), f =>
            {
                var pencereler = sonuclariKapat();
                f.loadDagitim(6);
                Dugme(f, "ERP Dağıtım Emri Gönder").PerformClick();
                return pencereler;
            });
            Assert.NotEmpty(sonuclar.Single()[0]);
        }

        // The Axapta takes the transfer orders, and the distribution service is gone by its answer.
        [System.ServiceModel.ServiceBehavior(InstanceContextMode = System.ServiceModel.InstanceContextMode.Single)]
        private class SonraKapanan : DisServisler.AxTransferOrderServis.IAxTransferOrder
        {
            public Action kapat;

            public string[] createTransferOrder(DisServisler.AxTransferOrderServis.ETGVellaviaAIFCreateTransferOrderHeader[] headers, long dagitimId)
            {
                kapat();
                return new[] { "TO" + dagitimId };
            }
        }

        // An ARF distribution sent with the distribution service gone, and again with the service going
        // away while the Axapta answers: its approval fails and so does taking it back. Each time the
        // window says so; the send button stays off after the transfer orders went out.
        [Fact]
        public void ErpSendWhoseApprovalFailsSaysSo()
        {
            Sql("UPDATE GENERAL_SETTINGS SET VALUE_STR = 'ARF' WHERE CODE = 'PROJECT'");
            var ax = new System.ServiceModel.ServiceHost(new SonraKapanan { kapat = () => { hosts.ForEach(h => h.Close()); hosts.Clear(); } });
            ax.AddServiceEndpoint(typeof(DisServisler.AxTransferOrderServis.IAxTransferOrder), new System.ServiceModel.BasicHttpBinding(), ConfigurationManager.AppSettings["axTransferOrder"]);
            ax.Open();
            var (kutular, acik) = Ac(() => new FrmDagitim(), f =>
            {
                var kutu = PlanEkranTests.kutulariKapat();
                f.loadDagitim(2);
                var gonder = Dugme(f, "ERP Dağıtım Emri Gönder");
                hosts.ForEach(h => h.Close());
                gonder.PerformClick();
                var uri = new Uri("http://" + adres);
                hosts = global::Server.Servisler.Sunucu.Baslat(uri.Host, uri.Port);
                gonder.PerformClick();
                return (kutu, gonder.Enabled);
            });
            ax.Close();
            Assert.Equal(new[] { "HATA ELTEVAN", "Hata" }, kutular);
            Assert.False(acik);
        }

        // WMS Depo Güncelle under EREN: warehouse 10 picked twice, the second time with the service
        // gone before the pick, which is one error; then with the service gone before the list.
        [Fact]
        public void WmsUpdateRunsOncePerPickAndSaysWhenTheServiceIsGone()
        {
            Sql("UPDATE GENERAL_SETTINGS SET VALUE_STR = 'EREN' WHERE CODE = 'PROJECT'");
            Sql("INSERT INTO WAREHOUSE (ID, NAME, LGORT) VALUES (10, 'Depo 10', 'L1')");
            var (kutular, beklemede) = Ac(() => new FrmDagitim(), f =>
            {
                var kutu = PlanEkranTests.kutulariKapat();
                bool kapat = false;
                var t = new Timer { Interval = 200 };
                t.Tick += (s, e) => Application.OpenForms.OfType<FrmAraBul>().Where(a => a.Visible).ToList().ForEach(a =>
                {
                    if (kapat) { hosts.ForEach(h => h.Close()); hosts.Clear(); }
                    a.Controls.OfType<Button>().Single(b => b.Text == "Tamam").PerformClick();
                });
                t.Start();
                Dugme(f, "WMS Depo Güncelle").PerformClick();
                Assert.Empty(kutu);
                kapat = true;
                Dugme(f, "WMS Depo Güncelle").PerformClick();
                int ikinci = kutu.Count;
                Dugme(f, "WMS Depo Güncelle").PerformClick();
                t.Stop();
                return (new[] { ikinci, kutu.Count }, DevExpress.XtraSplashScreen.SplashScreenManager.Default);
            });
            Assert.Equal(new[] { 1, 2 }, kutular);
            Assert.Null(beklemede);
        }

        [Fact]
        public void OrdersListTheCompanysOrders()
        {
            Sql("INSERT INTO ORDER_SUMM (COMPANY_ID, SEASON_ID, WH_ID, PRODUCT_ID, ORDER_QTY, SHIP_QTY) VALUES (1, 2, 10, 1, 7, 0), (2, 2, 10, 1, 9, 0)");
            Assert.Equal(7, Ac(() => new FrmDagitimSiparis(), f => ((ORDER_SUMM_S[])f.gridControl1.DataSource).Single().ORDER_QTY));
        }

        [Fact]
        public void CapacityListsTheStoresOptionCapacity()
        {
            Sql("INSERT INTO STORE (ID, COMPANY_ID, CODE, NAME, DEFAULT_WH_ID) VALUES (1, 1, 'S1', 'Mağaza 1', 10)");
            Sql("INSERT INTO STR_PHYSICAL_CPC (STORE_ID, PRODUCT_QTY, OPTION_QTY) VALUES (1, 500, 40)");
            var c = Ac(() => new OptionDashboard(), f => ((STR_PHYSICAL_CPC_S[])f.gridControl1.DataSource).Single());
            Assert.Equal(("Mağaza 1", 40), (c.STORE, c.OPTION_QTY));
        }
    }
}
