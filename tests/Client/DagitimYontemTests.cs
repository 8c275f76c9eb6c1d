/*
 * Runs the distribution-method window against the service and checks the lines written to
 * DST_DETAIL. The constructor seeds one product of season 3, with stock in warehouses 10 and 20
 * and sales at 20. Each test signs in with Baglan before any window is built, and does its window
 * work inside OnOwnThread with AutoInstall turned off. Tikla ticks a record through the grid's own
 * click handling, while Dagit ticks the bound records directly and then calls dagit. Satirlar
 * reads the written lines back as text.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraPivotGrid;
using EltevanEntitiyLibrarySc;
using Xunit;
using ZalveRel.Moduller.Giris;
using ZalveRel.Moduller.MDagitim.Forms;
using ZalveRel.Moduller.MDagitim.MVC.Model;
using ZalveRel.Moduller.MDagitim.Yontem;

namespace Tests.Client
{
    /// <summary>
    /// Tests that need more rows, or another project, add them before Baglan.
    /// </summary>
    public class DagitimYontemTests : ClientTestBase
    {
        // Store 1 (warehouse 10) holds 8 of product 1 of season 3; store 2 (warehouse 20) holds 1 and
        // sold 14 in the 7 days of the product's sales period.
        public DagitimYontemTests()
        {
            Sql("INSERT INTO SEASON (ID, CODE) VALUES (3, '24Y'), (4, '25Y')");
            // The option, and so product 1, is in season 3 only, so ticking 25Y lists no stock.
            Sql("INSERT INTO MATERIAL_OPTION (ID, CODE, STYLE_ID, SEASON_ID) VALUES (5, 'O5', 7, 3)");
            Sql("INSERT INTO MATERIAL_PRODUCT (ID, CODE, OPTION_ID) VALUES (1, 'P1', 5)");
            Sql("INSERT INTO STORE (ID, CODE, DEFAULT_WH_ID) VALUES (1, 'S1', 10), (2, 'S2', 20)");
            Sql("INSERT INTO INVENTORY (WH_ID, PRODUCT_ID, SEASON_ID, ASORTI_ID, ASORTI_DETAIL_ID, INV) VALUES (10, 1, 3, 1, 1, 8), (20, 1, 3, 1, 1, 1)");
            Sql("INSERT INTO STORE_SALES (SKU_ID, WH_ID, SHM_ID, ALLOCATE_LEVEL, QTY) VALUES (1, 20, 0, 0, 14)");
            Sql("INSERT INTO PRODUCT_LIFE (STRING_VALUE1, INT_VALUE1, INT_VALUE2) VALUES ('P1', 7, 30)");
            Sql("UPDATE GENERAL_SETTINGS SET VALUE_STR = 'BR' WHERE CODE = 'PROJECT'"); // lines through BulkInsertAll, no zero lines
        }

        // A click on the data cell of a field over a record, as the grid raises it.
        internal static void Tikla(PivotGridControl pg, string alan, object kayit)
        {
            // Takes the first column whose Tag names the field, then the first row whose cell
            // there lists the record in its Tag; First throws if either is missing.
            var kolon = pg.Columns.Cast<DataGridViewColumn>().First(c => (c.Tag as System.Tuple<string, PivotGridField>)?.Item2.FieldName == alan);
            var satir = pg.Rows.Cast<DataGridViewRow>().First(r => ((System.Collections.Generic.List<object>)r.Cells[kolon.Index].Tag).Contains(kayit));
            // OnCellClick is protected on DataGridView, so it is reached by reflection.
            typeof(DataGridView).GetMethod("OnCellClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(pg, new object[] { new DataGridViewCellEventArgs(kolon.Index, satir.Index) });
        }

        [Fact]
        public void NeedMethodListsFilteredStockAndStoresAndDistributesThePickedOnes()
        {
            Assert.True(Baglan("admin"));
            OnOwnThread(() =>
            {
                // No message loop runs here, so the windows must not post the service's answers to one.
                System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = false;
                var yontem = new IhtiyacHesabinaGoreMA();
                var pencere = new FrmDagitimYontem(yontem, "");
                pencere.Show();
                // The checks below tick seasons by position, so this list must offer 24Y first and
                // 25Y second.
                var sezon = yontem.kaynakHFClb[106];
                Assert.Equal(new[] { "24Y", "25Y" }, sezon.Items.Cast<System.Collections.Generic.KeyValuePair<long, string>>().Select(p => p.Value));
                sezon.SetItemChecked(1, true);
                PivotGridControl kaynak = pencere.pgKaynak, hedef = pencere.pgHedef;
                // With only 25Y ticked the source filter finds no stock.
                yontem.filtreClickKaynak(kaynak);
                Assert.Empty((RENVAREN_STOK_GUNCEL_C[])kaynak.DataSource);
                sezon.SetItemChecked(1, false);
                sezon.SetItemChecked(0, true);
                yontem.filtreClickKaynak(kaynak);
                // The target grid is filled here so that its store records can be taken before
                // anything is ticked.
                yontem.filtreClickHedef(hedef);
                var stok = (RENVAREN_STOK_GUNCEL_C[])kaynak.DataSource;
                Assert.Equal(new long?[] { 10, 20 }, stok.Select(s => s.DEPO_DETAY_ID));
                // Net stock as seeded in INVENTORY: 8 in warehouse 10 and 1 in warehouse 20.
                Assert.Equal(new[] { 8, 1 }, stok.Select(s => s.NET_ENVANTER));
                var subeler = (RENVAREN_DGT_SUBE_VIEW_C[])hedef.DataSource;
                // With nothing ticked, dagit throws; Assert.Throws needs exactly System.Exception,
                // not a subclass.
                Assert.Throws<System.Exception>(() => yontem.dagit());
                // The stock row's SEC cell clicked: ticked, unticked, ticked again.
                for (int i = 0; i < 3; i++)
                {
                    Tikla(kaynak, "SEC", stok[0]);
                    // Handles the pending window messages, so anything the click queued has run
                    // before SEC is read.
                    System.Windows.Forms.Application.DoEvents();
                    // i=0 ticks, i=1 unticks, i=2 ticks again, so stock[0] ends ticked.
                    Assert.Equal(i != 1, stok[0].SEC);
                }
                // Store 2 is the only target, ticked on its bound record rather than by a click.
                subeler.Single(s => s.DEPO_DETAY_ID == 20).SEC = true;
                Assert.True(yontem.dagit() > 0);
                // The 0 only gives OnOwnThread a value to return.
                return 0;
            });
            using (var db = new DataPortEntitiesSc())
            {
                // Single fails unless exactly one line was written: all 8 units from warehouse 10
                // to warehouse 20.
                var satir = db.DST_DETAIL.Single();
                Assert.Equal((10L, 20L, 8), (satir.SOURCE_WH_ID, satir.TARGET_WH_ID, satir.QTY));
                // The master is read through the second entity context and must record method 0.
                Assert.Equal(0, new EltevanEntityLibrary.DataportEntities().DST_MASTER.Single().DST_METHOD);
            }
        }

        [Fact]
        public void NeedMethodListsTheSourceInTheRenrirexLayout()
        {
            Sql("UPDATE GENERAL_SETTINGS SET VALUE_STR = 'RENRIREX' WHERE CODE = 'PROJECT'");
            // The first source row should show these as 6 and 0.25, as checked below.
            Sql("UPDATE INVENTORY SET SALES_QTY = 6, OPTION_STR_RATIO = 0.25 WHERE WH_ID = 10");
            Assert.True(Baglan("admin"));
            var (basliklar, ilkSatir) = OnOwnThread(() =>
            {
                System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = false;
                var yontem = new IhtiyacHesabinaGoreMA();
                var pencere = new FrmDagitimYontem(yontem, "");
                pencere.Show();
                yontem.kaynakHFClb[106].SetItemChecked(0, true);
                yontem.filtreClickKaynak(pencere.pgKaynak);
                return (pencere.pgKaynak.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToList(), pencere.pgKaynak.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToList());
            });
            Assert.Equal(new[] { "DEPO_DETAY_ID", "MAINGROUP_ID", "ÜST BARKOD", "ÜRÜN ADI", "RENK_ID" }, basliklar.Take(5));
            // Position 0 must hold warehouse 10, and the two named columns 6 and 0.25. Each value
            // goes through Convert.ToDecimal, so the cell's numeric type does not matter.
            Assert.Equal(new[] { 10m, 6m, 0.25m }, new[] { 0, basliklar.IndexOf("BY_NET_MIKTAR"), basliklar.IndexOf("OPTION_SG_ORAN") }.Select(i => System.Convert.ToDecimal(ilkSatir[i])));
        }

        // Ticks every listed source row and the stores of the given warehouses, then runs the method.
        private void Dagit(IDagitimYontem yontem, params long[] depolar) => OnOwnThread(() =>
        {
            System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = false;
            var pencere = new FrmDagitimYontem(yontem, "");
            yontem.filtreClickKaynak(pencere.pgKaynak);
            yontem.filtreClickHedef(pencere.pgHedef);
            // Only the warehouse 10 row is ticked; every other source row is set unticked.
            foreach (var s in (RENVAREN_STOK_GUNCEL_C[])pencere.pgKaynak.DataSource) s.SEC = s.DEPO_DETAY_ID == 10;
            // A store is ticked when its warehouse is among depolar.
            foreach (var s in (RENVAREN_DGT_SUBE_VIEW_C[])pencere.pgHedef.DataSource) s.SEC = depolar.Contains(s.DEPO_DETAY_ID);
            Assert.True(yontem.dagit() > 0);
            return 0;
        });

        private static string[] Satirlar()
        {
            // ToArray loads the rows before the text is built; source 10, target 20 and quantity 5
            // give "10>20=5".
            using (var db = new DataPortEntitiesSc())
                return db.DST_DETAIL.ToArray().Select(d => d.SOURCE_WH_ID + ">" + d.TARGET_WH_ID + "=" + d.QTY).ToArray();
        }

        [Fact]
        public void OrderMethodSendsEachStoresOpenOrders()
        {
            // Store 2 ordered 6 and was sent 1.
            Sql("INSERT INTO ORDER_SUMM (WH_ID, PRODUCT_ID, ORDER_QTY, SHIP_QTY) VALUES (20, 1, 6, 1)");
            Assert.True(Baglan("admin"));
            // The open quantity is 6 ordered less 1 shipped, so warehouse 10 sends 5 to warehouse
            // 20.
            Dagit(new SipariseGoreYontem(Kullanici.Instance.project), 20);
            Assert.Equal(new[] { "10>20=5" }, Satirlar());
        }

        [Fact]
        public void PerformanceMethodGathersTheStockIntoTheBestSellingStore()
        {
            // Store 3 (warehouse 30) sold 20, more than store 2's 14.
            Sql("INSERT INTO STORE (ID, CODE, DEFAULT_WH_ID) VALUES (3, 'S3', 30)");
            Sql("INSERT INTO STORE_SALES (SKU_ID, WH_ID, SHM_ID, ALLOCATE_LEVEL, QTY) VALUES (1, 30, 0, 0, 20)");
            Assert.True(Baglan("admin"));
            // Both stores are ticked, but all 8 units go to warehouse 30, whose 20 sales beat
            // store 2's 14.
            Dagit(new PerformansaGoreToparlama(), 20, 30);
            Assert.Equal(new[] { "10>30=8" }, Satirlar());
        }
    }
}
