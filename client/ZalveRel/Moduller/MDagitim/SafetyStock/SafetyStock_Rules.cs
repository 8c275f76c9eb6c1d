/*
 * Loads the safety stock rules of one season and lets users edit, save, import, export and
 * recalculate them. Loading builds orjList, one row per product that has a rule, and groups it by
 * style and day values into the model grid. Double-clicking a model row fills the product grid
 * with new row objects for that style, so grid edits stay apart from orjList until a save. Both
 * saves compare the grid rows against orjList and send only rules that differ. A season must be
 * loaded before the model double-click, the context-menu actions and either save can work on its
 * data.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;
using ZalveRel.Moduller.Genel;
using ZalveRel.Moduller.Giris;
using CalmeVel.EltevanServiceReferenceCL;
using CalmeVel.PeradessServiceReferenceCL;
using ZalveRel.Global;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Bases.Libs;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace ZalveRel.Moduller.MDagitim.SafetyStock
{
    public partial class SafetyStock_Rules : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Products behind the loaded rules. Loading, Excel import and Excel export each overwrite
        /// it with their own lookup results, and the model double-click only checks that it is
        /// non-empty.
        /// </summary>
        public PRODUCT_DETAIL_S[] productList;
        /// <summary>
        /// Equivalent-product candidates, one row per distinct product and size of the season named
        /// by the loaded season's PR_SEASON_ID. It is reused across loads while it still holds rows
        /// of that season.
        /// </summary>
        public PRODUCT_DETAIL_S[] esList;
        public NOS[] Nos;
        /// <summary>
        /// Read once in the constructor. It feeds the season combo, the candidate-season lookup,
        /// the start date for the calculation and the season code written on export.
        /// </summary>
        public SEASON_S[] seasonList;

        /// <summary>
        /// Baseline of saved values, one row per product of the loaded season. Both saves detect
        /// changes against it, and the product save copies sent values back into it after a
        /// successful store.
        /// </summary>
        private List<SS_MODEL_C> orjList;
        /// <summary>
        /// Keyed by the model grid's own row objects. SS_MODEL_C does not override Equals or
        /// GetHashCode, so lookups use reference identity and work only with the exact instances
        /// bound in gcModel at load time.
        /// </summary>
        private Dictionary<SS_MODEL_C, SS_MODEL_C> orjModel;
        /// <summary>
        /// Set from the combo by loading, calculation, import and export. The model save reloads
        /// this season after storing its rules.
        /// </summary>
        public long selectedSeason = 0;
        /// <summary>
        /// Written by the picker's FormClosed handler and read right after the picker returns. It
        /// is cleared before each pick, so a cancelled pick leaves it null.
        /// </summary>
        public PRODUCT_DETAIL_S esProduct = null;

        public SafetyStock_Rules()
        {
            InitializeComponent();
            // A general service client is built just to fetch the season list. Its result also
            // serves every later handler through seasonList.
            ServiceGenelClient newClient = (ServiceGenelClient)ClientRepository.ClientBuilder.buildClient<IServiceGenel>(MyGlobals.credential);
            seasonList = newClient.getSeasonList();

            // Anonymous ID/NAME pairs make SelectedValue the season ID. The handlers unbox that
            // value straight to long.
            comboBox1.DataSource = seasonList.Select(x => new { ID = x.ID, NAME = x.NAME }).ToArray();
            comboBox1.ValueMember = "ID";
            comboBox1.DisplayMember = "NAME";
            // The second season is the default. With fewer than two seasons, ComboBox throws when
            // this index is set.
            comboBox1.SelectedIndex = 1;
            DateTime today = DateTime.Today;
            // Chooses the last season in list order whose start and end dates strictly enclose
            // today. For example, with two overlapping current seasons, the later entry wins. If
            // no season qualifies, the second entry stays selected.
            var son = seasonList.Where(x => x.ENDDATE > today && x.STARTDATE < today).LastOrDefault();
            if (son != null)
                comboBox1.SelectedValue = son.ID;

            // One handler decides editability for both grids by column handle.
            gvModel.ShowingEditor += gv_ShowingEditor;
            gvProduct.ShowingEditor += gv_ShowingEditor;

            gvModel.PopupMenuShowing += GvModel_PopupMenuShowing;
            gvProduct.PopupMenuShowing += GvProduct_PopupMenuShowing;
        }

        /// <summary>
        /// Replaces the default row menu with a single action. The action takes the first selected
        /// row, which may not be the row under the pointer, and passes it through the item's Tag.
        /// </summary>
        private void GvModel_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Row)
            {
                e.Menu.Items.Clear();
                // Expects at least one selected row; an empty selection makes indexing [0] throw.
                // The row is the grid's bound object itself.
                object satir = gvModel.GetRow(gvModel.GetSelectedRows()[0]);
                DXMenuItem item = new DXMenuItem("Tüm Ürün Grubunu (" + (satir as SS_MODEL_C).MAINGROUP_NAME + ") Bunun Gibi Yap", new EventHandler(OnModelClick));
                item.Tag = satir;
                e.Menu.Items.Add(item);
            }
        }

        /// <summary>
        /// Appends five items to the default row menu instead of clearing it. Each action item
        /// carries the first selected row in its Tag.
        /// </summary>
        private void GvProduct_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Row)
            {
                object satir = gvProduct.GetRow(gvProduct.GetSelectedRows()[0]);
                DXMenuItem item = new DXMenuItem("Tüm Model-Renk (" + (satir as SS_MODEL_C).OPTION_NAME + ") Bunun Gibi Yap", new EventHandler(OnProductClick));
                item.Tag = satir;
                e.Menu.Items.Add(item);

                DXMenuItem item2 = new DXMenuItem("Tüm Model (" + (satir as SS_MODEL_C).STYLE_NAME + ") Bunun Gibi Yap", new EventHandler(OnProductModelClick));
                item2.Tag = satir;
                e.Menu.Items.Add(item2);

                DXMenuItem item3 = new DXMenuItem("Tüm Ürün Grubuna (" + (satir as SS_MODEL_C).MAINGROUP_NAME + ") Ait Tüm Ürünleri Bunun Gibi Yap ve Kaydet", new EventHandler(OnProductMaingrouplClick));
                item3.Tag = satir;
                e.Menu.Items.Add(item3);

                // This item has no handler and only divides the menu.
                e.Menu.Items.Add(new DXMenuItem("_____"));
                DXMenuItem item4 = new DXMenuItem("Eşlenik Ürün Seç", new EventHandler(OnEsProductClick));
                item4.Tag = satir;
                e.Menu.Items.Add(item4);
               
            }
        }

        /// <summary>
        /// Opens the candidate picker for the clicked row's main group. After a confirmed pick, it
        /// gives every grid row of the clicked option the equivalent product of the matching size.
        /// </summary>
        private void OnEsProductClick(object sender, EventArgs e)
        {
            SS_MODEL_C secim = ((sender as DXMenuItem).Tag as SS_MODEL_C);
            esProduct = null;
            // The picker is modal. Its FormClosed handler sets esProduct before this call returns,
            // so the check below sees the pick.
            arabul(secim.MAINGROUP_ID);
            if (esProduct != null)
            {
                // The filtered list holds the grid's own row objects, so the assignments below
                // change the displayed rows.
                List<SS_MODEL_C> g = gvProduct.DataSource as List<SS_MODEL_C>;
                g = g.Where(x => x.OPTION_ID == secim.OPTION_ID).ToList();
                // esList has one row per size, so esBedenler holds every size of the chosen option.
                PRODUCT_DETAIL_S[] esBedenler = esList.Where(x => x.OPTION_ID == esProduct.OPTION_ID).ToArray();
                foreach (var item in g)
                {
                    // Each row of the clicked option gets the equivalent product of the same size.
                    // When that size is missing, the first size of the chosen option is used. For
                    // example, rows S, M and L against an option with only M and L pair M with M
                    // and L with L, and S gets the first entry of esBedenler. Changes stay in the grid
                    // until the product changes are saved.
                    PRODUCT_DETAIL_S esBeden = esBedenler.Where(x => x.SIZE_ID == item.SIZE_ID).FirstOrDefault();
                    if (esBeden != null)
                    {
                        item.SAME_PRODUCT_ID = esBeden.PRODUCT_ID;
                        item.SAME_PRODUCT_NAME = esBeden.PRODUCT_NAME;
                        continue;
                    }

                    esBeden = esBedenler.FirstOrDefault();
                    if (esBeden!=null)
                    {
                        item.SAME_PRODUCT_ID = esBeden.PRODUCT_ID;
                        item.SAME_PRODUCT_NAME = esBeden.PRODUCT_NAME;
                    }
                    
                }
                gcProduct.RefreshDataSource();
            }
               
        }

        /// <summary>
        /// Copies the clicked row's minimum quantity and equivalent product to every product of the
        /// same main group in the loaded season and saves them at once. The product grid is then
        /// rebuilt for the clicked style.
        /// </summary>
        private void OnProductMaingrouplClick(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show("Bu işlem Oldukça fazla product üzerinde etkili olacaktır ve otomatik olarak kaydedilecektir. Ürün ana grubuna bağlı olarak biraz zaman alabilir. Devam Etmek istiyor musunuz? ?", "Uyarı", MessageBoxButtons.YesNo);
            // Any answer other than Yes leaves everything unchanged.
            if (dialogResult != DialogResult.Yes)
            {
                
                return;
            }

                SS_MODEL_C secim = ((sender as DXMenuItem).Tag as SS_MODEL_C);
            
            long seciliStyle = 0;
            List<SS_MODEL_C> temp1 = new List<SS_MODEL_C>();
            // The source is orjList, not the grid, so products of every style in the main group
            // are included, not only the style on screen. Each one gets the same SAME_PRODUCT_ID
            // whatever its size, unlike the size matching of the equivalent-product pick.
            foreach (var item in orjList.Where(x=>x.MAINGROUP_ID == secim.MAINGROUP_ID).ToList())
            {
                temp1.Add(new SS_MODEL_C()
                {
                    OPTION_NAME = item.OPTION_NAME,
                    OPTION_ID = item.OPTION_ID,                    
                    PRODUCT_NAME = item.PRODUCT_NAME,
                    MAINGROUP_ID = item.MAINGROUP_ID,
                    MAINGROUP_NAME = item.MAINGROUP_NAME,
                    STYLE_ID = item.STYLE_ID,
                    STYLE_NAME = item.STYLE_NAME,
                    SEASON_ID = item.SEASON_ID,
                    PRODUCT_ID = item.PRODUCT_ID,
                    SALES_QTY_MIN = secim.SALES_QTY_MIN,
                    SAME_PRODUCT_ID = secim.SAME_PRODUCT_ID
                });
                

            }
            // ProductUpdate fills COMPANY_ID and the day values from orjList, so the copies can
            // leave them unset.
            ProductUpdate(temp1);
            seciliStyle = secim.STYLE_ID;

            // The rebuild reads orjList, so the grid shows the saved values. Unsaved edits on
            // other rows of the old grid are dropped.
            fillBindingProduct(seciliStyle);
            gcProduct.RefreshDataSource();
            
            

        }

        /// <summary>
        /// Copies the clicked model row's days to every model row of its main group. These changes
        /// reach the server only through the model save.
        /// </summary>
        private void OnModelClick(object sender, EventArgs e)
        {
            SS_MODEL_C secim = ((sender as DXMenuItem).Tag as SS_MODEL_C);
            List<SS_MODEL_C> g = gvModel.DataSource as List<SS_MODEL_C>;
            g = g.Where(x => x.MAINGROUP_ID == secim.MAINGROUP_ID).ToList();
            foreach (var item in g)
            {
                item.ENOUGH_DAYS_MAX = secim.ENOUGH_DAYS_MAX;
                item.ENOUGH_DAYS_MIN = secim.ENOUGH_DAYS_MIN;
                    
            }
            gcModel.RefreshDataSource();
        }

        /// <summary>
        /// Sets the clicked row's minimum quantity on every grid row of the same option, for
        /// example all sizes of one model-colour. The change is saved only by the product save.
        /// </summary>
        private void OnProductClick(object sender, EventArgs e)
        {
            SS_MODEL_C secim = ((sender as DXMenuItem).Tag as SS_MODEL_C);
            List<SS_MODEL_C> g = gvProduct.DataSource as List<SS_MODEL_C>;
            g = g.Where(x => x.OPTION_ID == secim.OPTION_ID).ToList();
            foreach (var item in g)
            {
                item.SALES_QTY_MIN = secim.SALES_QTY_MIN;

            }
            gcProduct.RefreshDataSource();
        }

        /// <summary>
        /// The product grid only ever holds one style, so this reaches every row currently shown.
        /// </summary>
        private void OnProductModelClick(object sender, EventArgs e)
        {
            SS_MODEL_C secim = ((sender as DXMenuItem).Tag as SS_MODEL_C);
            List<SS_MODEL_C> g = gvProduct.DataSource as List<SS_MODEL_C>;
            g = g.Where(x => x.STYLE_ID == secim.STYLE_ID).ToList();
            foreach (var item in g)
            {
                item.SALES_QTY_MIN = secim.SALES_QTY_MIN;

            }
            gcProduct.RefreshDataSource();
        }


        /// <summary>
        /// Rebuilds orjList, the model grid and orjModel for the given season, refreshing esList
        /// when needed. Any failure is swallowed and leaves earlier state partly replaced.
        /// </summary>
        public void getProductListFromDb(long season_id)
        {
            // Shows a wait form only when none is up. A caller that already shows one, such as the
            // model save, has it closed at the end of this method.
            if (SplashScreenManager.Default == null)
                SplashScreenManager.ShowForm(typeof(ZalveRel.Moduller.Genel.WaitForm2), true, true);
            try
            {
                Kullanici u = Kullanici.Instance;
                ServiceScmClient servClient = (ServiceScmClient)ClientRepository.ClientBuilder.buildClient<IServiceScm>(MyGlobals.credential);
                // Looks up the season's candidate season, using 12 when PR_SEASON_ID is null. An
                // ID missing from seasonList makes FirstOrDefault return null, and the silent
                // catch ends the load.
                long prSeasonId = seasonList.Where(x => x.ID == season_id).FirstOrDefault().PR_SEASON_ID ?? 12;



                // esList is fetched on the first load and again when the season loaded is not the
                // one its equivalent-product candidates belong to.
                if (esList == null || !esList.Any(x => x.SEASON_ID == prSeasonId))
                {
                     esList = servClient.GetProductsDetailHavePo(prSeasonId, u.getCompanyId()).Distinct().ToArray();
                    // Grouping on the ten identity fields leaves one row per distinct product and
                    // size, whatever other fields the service returned.
                    esList = esList.GroupBy(x => new { x.MAINGROUP_ID, x.MAINGROUP_NAME, x.SIZE_ID, x.SEASON_ID, x.STYLE_ID, x.STYLE_NAME, x.PRODUCT_ID, x.PRODUCT_NAME, x.OPTION_ID, x.OPTION_NAME }).Select(p => new PRODUCT_DETAIL_S
                    {
                        SEASON_ID = p.Key.SEASON_ID,
                        MAINGROUP_ID = p.Key.MAINGROUP_ID,
                        MAINGROUP_NAME = p.Key.MAINGROUP_NAME,
                        STYLE_ID = p.Key.STYLE_ID,
                        STYLE_NAME = p.Key.STYLE_NAME,
                        OPTION_ID = p.Key.OPTION_ID,
                        OPTION_NAME = p.Key.OPTION_NAME,
                        PRODUCT_ID = p.Key.PRODUCT_ID,
                        PRODUCT_NAME = p.Key.PRODUCT_NAME,
                        SIZE_ID = p.Key.SIZE_ID,
                    }).ToArray();
                }
               

                // Saved rules of the season; only products named here are fetched and shown.
                var list = u.Servisler.getDagitimClient().getSafetyStockDatas(season_id);
                var productIds = list.Select(x => x.PRODUCT_ID).Distinct().ToArray();
                // Only products that already have a rule row in this season reach orjList and the
                // grids.
                productList = u.Servisler.getDagitimClient().getProductsWithId(productIds);

                // SEASON_ID is forced to the requested season so that the rule lookup below
                // matches by season.
                productList = productList.GroupBy(x => new { x.MAINGROUP_ID, x.MAINGROUP_NAME, x.SIZE_ID, x.SEASON_ID, x.STYLE_ID, x.STYLE_NAME, x.PRODUCT_ID, x.PRODUCT_NAME, x.OPTION_ID, x.OPTION_NAME }).Select(p => new PRODUCT_DETAIL_S
                {
                    SEASON_ID = season_id,
                    MAINGROUP_ID = p.Key.MAINGROUP_ID,
                    MAINGROUP_NAME = p.Key.MAINGROUP_NAME,
                    STYLE_ID = p.Key.STYLE_ID,
                    STYLE_NAME = p.Key.STYLE_NAME,
                    OPTION_ID = p.Key.OPTION_ID,
                    OPTION_NAME = p.Key.OPTION_NAME,
                    PRODUCT_ID = p.Key.PRODUCT_ID,
                    PRODUCT_NAME = p.Key.PRODUCT_NAME,
                    SIZE_ID = p.Key.SIZE_ID,
                }).ToArray();
                
                orjList = new List<SS_MODEL_C>();
                foreach (PRODUCT_DETAIL_S item in productList)
                {
                    
                    // Takes the first rule of the product. Without a rule the row keeps the zero
                    // days, zero quantity and no equivalent set below.
                    var rule = list.Where(x => x.PRODUCT_ID == item.PRODUCT_ID && x.SEASON_ID == item.SEASON_ID).FirstOrDefault();
                    SS_MODEL_C temp = new SS_MODEL_C()
                    {
                        
                        SIZE_ID = item.SIZE_ID,
                        OPTION_NAME = item.OPTION_NAME,
                        OPTION_ID = item.OPTION_ID,
                        PRODUCT_NAME = item.PRODUCT_NAME,
                        MAINGROUP_ID = item.MAINGROUP_ID,
                        MAINGROUP_NAME = item.MAINGROUP_NAME,
                        STYLE_ID = item.STYLE_ID,
                        STYLE_NAME = item.STYLE_NAME,
                        SEASON_ID = item.SEASON_ID,
                        COMPANY_ID = u.getCompanyId(),
                        ENOUGH_DAYS_MAX = 0,
                        ENOUGH_DAYS_MIN = 0,
                        PRODUCT_ID = item.PRODUCT_ID,
                        SALES_QTY_MIN = 0,
                        SAME_PRODUCT_ID = 0,
                    };
                    
                    if (rule != null)
                    {
                        temp.SAME_PRODUCT_ID = rule.SAME_PRODUCT_ID;
                        temp.ENOUGH_DAYS_MAX = rule.ENOUGH_DAYS_MAX;
                        temp.ENOUGH_DAYS_MIN = rule.ENOUGH_DAYS_MIN;
                        temp.SALES_QTY_MIN = rule.SALES_QTY_MIN;
                    }
                    // An equivalent is kept only if it is among the candidates in esList;
                    // otherwise the row shows none and holds 0. For example, a rule pointing at a
                    // product outside the candidate season loads with SAME_PRODUCT_ID 0.
                    var esProd = esList.Where(x => x.PRODUCT_ID == temp.SAME_PRODUCT_ID).FirstOrDefault();
                    if (esProd != null)
                    {
                        temp.SAME_PRODUCT_NAME = esProd.PRODUCT_NAME;
                    }
                    else
                    {
                        temp.SAME_PRODUCT_ID = 0;
                        temp.SAME_PRODUCT_NAME = "";
                    }

                    orjList.Add(temp);
                }

                // One model row per style, main group, season and day pair. For example, a style
                // whose products A and B have 10/20 days and whose product C has 15/30 gives two
                // model rows.
                List<SS_MODEL_C> temp2 = orjList.GroupBy(p => new { p.STYLE_ID, p.STYLE_NAME,p.MAINGROUP_ID,p.MAINGROUP_NAME,p.SEASON_ID, p.ENOUGH_DAYS_MIN,p.ENOUGH_DAYS_MAX }).Select(x => new SS_MODEL_C()
                {
                    STYLE_ID = x.Key.STYLE_ID,
                    STYLE_NAME = x.Key.STYLE_NAME,
                    ENOUGH_DAYS_MAX = x.Key.ENOUGH_DAYS_MAX,
                    ENOUGH_DAYS_MIN = x.Key.ENOUGH_DAYS_MIN,
                    MAINGROUP_ID = x.Key.MAINGROUP_ID,
                    MAINGROUP_NAME = x.Key.MAINGROUP_NAME,
                    PRODUCT_NAME = "",
                    OPTION_NAME=""
                }).Distinct().ToList();


                // This exact list is both the grid source and the source of orjModel's keys, which
                // keeps the reference lookups in the model save valid.
                gcModel.DataSource = temp2.Distinct().OrderBy(x=>x.MAINGROUP_NAME).ThenBy(x => x.STYLE_NAME).ToList();
                // Each model row keeps the days it was loaded with, which name the products it
                // stands for.
                orjModel = (gcModel.DataSource as List<SS_MODEL_C>).ToDictionary(x => x, x => new SS_MODEL_C { ENOUGH_DAYS_MIN = x.ENOUGH_DAYS_MIN, ENOUGH_DAYS_MAX = x.ENOUGH_DAYS_MAX });
                // The grid created its columns from SS_MODEL_C's properties when DataSource was
                // set, so the names used there exist by now.
                fillBindingModel();
            }
            catch (Exception ex)
            {

            }
            // Also runs after a swallowed failure, so the wait form does not stay open.
            if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                SplashScreenManager.CloseForm();


        }

        /// <summary>
        /// Turns edited product rows into rules. The minimum quantity and equivalent come from the
        /// row, and the company and day values come from orjList. Rows whose PRODUCT_ID is not in
        /// orjList are ignored.
        /// </summary>
        public void ProductUpdate(List<SS_MODEL_C> datas)
        {
            try
            {
                Kullanici u = Kullanici.Instance;

                var kurallar = new List<SAFETYSTOCK_RULES>();
                foreach (var item in datas)
                {
                    var temp1 = orjList.Where(x => x.PRODUCT_ID == item.PRODUCT_ID).FirstOrDefault();
                    if (temp1 != null)
                    {
                        // Example: orjList has quantity 5 and equivalent 0, and the row has 5 and
                        // 42. One rule is sent with quantity 5, equivalent 42 and orjList's days.
                        // Because SALES_QTY_MIN is nullable, null against 0 also counts as a
                        // change.
                        if (temp1.SALES_QTY_MIN != item.SALES_QTY_MIN || temp1.SAME_PRODUCT_ID != item.SAME_PRODUCT_ID)
                        {
                            kurallar.Add(new SAFETYSTOCK_RULES
                            {
                                PRODUCT_ID = temp1.PRODUCT_ID,
                                SEASON_ID = temp1.SEASON_ID,
                                COMPANY_ID = temp1.COMPANY_ID,
                                SALES_QTY_MIN = item.SALES_QTY_MIN,
                                ENOUGH_DAYS_MIN = temp1.ENOUGH_DAYS_MIN,
                                ENOUGH_DAYS_MAX = temp1.ENOUGH_DAYS_MAX,
                                SAME_PRODUCT_ID = item.SAME_PRODUCT_ID,
                            });
                        }
                    }
                }
                if (kurallar.Count > 0)
                {
                    // The wait form appears only when there is something to send, which is what
                    // lets the catch tell a failed send from an earlier failure.
                    if (SplashScreenManager.Default == null)
                        SplashScreenManager.ShowForm(typeof(Bases.Libs.WaitForm2), true, true);
                    var kaydedildi = u.Servisler.getDagitimClient().updateSafetyStockDatas(kurallar.ToArray());
                    if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                        SplashScreenManager.CloseForm();
                    // orjList takes the sent values once they are stored, so saving the same rows
                    // again sends nothing, and a failed save sends them again.
                    if (!kaydedildi)
                        MessageBox.Show("Kayıt yapılamadı.");
                    else
                        foreach (var item in kurallar)
                        {
                            // Every sent rule came from a matched orjList row, so this lookup
                            // finds it.
                            var temp1 = orjList.Where(x => x.PRODUCT_ID == item.PRODUCT_ID).FirstOrDefault();
                            temp1.SALES_QTY_MIN = item.SALES_QTY_MIN;
                            temp1.SAME_PRODUCT_ID = item.SAME_PRODUCT_ID;
                        }
                }

            }
            catch (Exception ex)
            {
                // The wait form is up only while the rules are being saved, so a failed save is
                // reported and one before it, with nothing loaded, stays silent.
                if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                {
                    SplashScreenManager.CloseForm();
                    MessageBox.Show(ex.Message);
                }
            }
        }



        /// <summary>
        /// Hides all but main group, model and the two day columns, then sets captions, order and
        /// widths. One unknown column name throws, and the silent catch then skips every setting
        /// after it.
        /// </summary>
        public void fillBindingModel()
        {
            try
            {
                gvModel.Columns["SIZE_ID"].Visible = false;
                gvModel.Columns["OPTION_ID"].Visible = false;
                gvModel.Columns["OPTION_NAME"].Visible = false;
                gvModel.Columns["SAME_PRODUCT_NAME"].Visible = false;
                gvModel.Columns["PRODUCT_ID"].Visible = false;
                gvModel.Columns["SALES_QTY_MIN"].Visible = false;
                gvModel.Columns["SAME_PRODUCT_ID"].Visible = false;
                gvModel.Columns["SUPPLY_DAYS"].Visible = false;
                gvModel.Columns["STYLE_ID"].Visible = false;
                gvModel.Columns["PRODUCT_NAME"].Visible = false;
                gvModel.Columns["COMPANY_ID"].Visible = false;
                gvModel.Columns["SEASON_ID"].Visible = false;
                gvModel.Columns["STYLE_NAME"].Caption = "Model";
                gvModel.Columns["MAINGROUP_ID"].Visible = false;
                gvModel.Columns["MAINGROUP_NAME"].Caption = "Ürün Ana Grubu";
                gvModel.Columns["ENOUGH_DAYS_MIN"].Caption = "Alt Gün";
                gvModel.Columns["ENOUGH_DAYS_MAX"].Caption = "Üst Gün";


                // Main group comes first and model second, followed by the lower and upper day
                // columns.
                gvModel.Columns["STYLE_NAME"].VisibleIndex = 1;
                gvModel.Columns["MAINGROUP_NAME"].VisibleIndex = 0;
                gvModel.Columns["ENOUGH_DAYS_MIN"].VisibleIndex = 2;
                gvModel.Columns["ENOUGH_DAYS_MAX"].VisibleIndex = 3;


                gvModel.Columns["STYLE_NAME"].Width = 200;
                gvModel.Columns["MAINGROUP_NAME"].Width = 200;
                gvModel.Columns["ENOUGH_DAYS_MIN"].Width = 100;
                gvModel.Columns["ENOUGH_DAYS_MAX"].Width = 100;

            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Left-joins the style's orjList rows with esList on SAME_PRODUCT_ID, so a row without a
        /// listed equivalent gets an empty name. The rows are new objects, so edits do not touch
        /// orjList until a save. Day values and COMPANY_ID are not copied, and ProductUpdate takes
        /// both from orjList.
        /// </summary>
        public void fillBindingProduct(long style_id)
        {
            try
            {

                var groupJoin = orjList.Where(x => x.STYLE_ID == style_id)
                         .GroupJoin(esList, x => x.SAME_PRODUCT_ID, e => e.PRODUCT_ID, (x, g) => new { x, g })
                         .SelectMany(a => a.g.DefaultIfEmpty(new PRODUCT_DETAIL_S { PRODUCT_ID = 0, PRODUCT_NAME = "" }), (a, e) => new { a, e })
                         .OrderBy(a => a.a.x.PRODUCT_NAME)
                         .Select(a => new SS_MODEL_C
                         {
                             SIZE_ID = a.a.x.SIZE_ID,
                             SEASON_ID = a.a.x.SEASON_ID,
                             MAINGROUP_ID = a.a.x.MAINGROUP_ID,
                             MAINGROUP_NAME = a.a.x.MAINGROUP_NAME,
                             STYLE_NAME = a.a.x.STYLE_NAME,
                             STYLE_ID = a.a.x.STYLE_ID,
                             PRODUCT_ID = a.a.x.PRODUCT_ID,
                             PRODUCT_NAME = a.a.x.PRODUCT_NAME,
                             OPTION_ID = a.a.x.OPTION_ID,
                             OPTION_NAME = a.a.x.OPTION_NAME,

                             SALES_QTY_MIN = a.a.x.SALES_QTY_MIN,
                             SAME_PRODUCT_ID = a.a.x.SAME_PRODUCT_ID,
                             SAME_PRODUCT_NAME = a.e.PRODUCT_NAME,
                         }).ToList();

                // The visible columns are product, model-colour, equivalent and quantity; the rest
                // are hidden below. A missing column name ends the layout early through the silent
                // catch.
                gcProduct.DataSource = groupJoin;

                gvProduct.Columns["SIZE_ID"].Visible = false;
                gvProduct.Columns["SAME_PRODUCT_ID"].Visible = false;
                gvProduct.Columns["SUPPLY_DAYS"].Visible = false;
                gvProduct.Columns["STYLE_ID"].Visible = false;
                gvProduct.Columns["STYLE_NAME"].Visible = false;                
                gvProduct.Columns["MAINGROUP_NAME"].Visible = false;
                gvProduct.Columns["COMPANY_ID"].Visible = false;
                gvProduct.Columns["SEASON_ID"].Visible = false;
                gvProduct.Columns["MAINGROUP_ID"].Visible = false;
                gvProduct.Columns["ENOUGH_DAYS_MIN"].Visible = false;
                gvProduct.Columns["ENOUGH_DAYS_MAX"].Visible = false;
                gvProduct.Columns["PRODUCT_ID"].Visible = false;


                gvProduct.Columns["PRODUCT_NAME"].Caption = "Ürün";
                gvProduct.Columns["OPTION_ID"].Visible = false;
                gvProduct.Columns["OPTION_NAME"].Caption = "Model-Renk";
                gvProduct.Columns["SALES_QTY_MIN"].Caption = "Adet";
                gvProduct.Columns["SAME_PRODUCT_NAME"].Caption = "Eşlenik Model-Renk";


                gvProduct.Columns["PRODUCT_NAME"].VisibleIndex = 0;
                gvProduct.Columns["OPTION_NAME"].VisibleIndex = 1;
                gvProduct.Columns["SAME_PRODUCT_NAME"].VisibleIndex = 2;
                gvProduct.Columns["SALES_QTY_MIN"].VisibleIndex = 3;

                gvProduct.Columns["PRODUCT_NAME"].Width = 200;
                gvProduct.Columns["OPTION_NAME"].Width = 200;
                gvProduct.Columns["SAME_PRODUCT_NAME"].Width = 200;
                gvProduct.Columns["SALES_QTY_MIN"].Width = 100;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Shows the candidates of one main group in a modal picker with only the main group and
        /// model-colour columns visible. Because esList has a row per size, one model-colour can
        /// appear several times. The caller uses only the picked row's OPTION_ID.
        /// </summary>
        public void arabul(long maingroup_id)
        {

            FrmArabulDx f = new FrmArabulDx();
            f.Text = "Eşlenik Product Listesi";
            



            f.bs.DataSource = esList.Where(x=>x.MAINGROUP_ID == maingroup_id).Distinct().ToArray();
            f.gridControl1.DataSource = f.bs;
            
            // Columns are created from the bound rows and all hidden, so only the two columns
            // shown below stay visible.
            f.gridView1.PopulateColumns();
            foreach (GridColumn item in f.gridView1.Columns)
            {
                item.Visible = false;
            }
            f.gridView1.Columns["MAINGROUP_NAME"].Visible = true;
            f.gridView1.Columns["MAINGROUP_NAME"].Width = 100;
            f.gridView1.Columns["MAINGROUP_NAME"].VisibleIndex = 0;

            f.gridView1.Columns["OPTION_NAME"].Visible = true;
            f.gridView1.Columns["OPTION_NAME"].Width = 150;
            f.gridView1.Columns["OPTION_NAME"].VisibleIndex = 1;

            // The handler is attached before ShowDialog, so esProduct is set before ShowDialog
            // returns.
            f.FormClosed += FrmArabul_FormClosed;
            f.ShowDialog();

        }

        /// <summary>
        /// Stores the picker's current row only when the picker reports a confirmed choice;
        /// otherwise esProduct keeps the null set by the caller.
        /// </summary>
        private void FrmArabul_FormClosed(object sender, FormClosedEventArgs e)
        {
            FrmArabulDx f = sender as FrmArabulDx;
            if (f.secim == ClientRepository.Secim.Evet)
            {
                esProduct = f.bs.Current as PRODUCT_DETAIL_S;
            }
        }
        /// <summary>
        /// The product grid is cleared because its rows belong to the previously loaded season.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            selectedSeason = (long)comboBox1.SelectedValue;
            getProductListFromDb(selectedSeason);
            gcProduct.DataSource = null;
            gcProduct.Refresh();
        }
        /// <summary>
        /// Cells open an editor only when the focused column's handle is above 10. The handle is
        /// the column's place in the view's Columns collection, not its display position, so
        /// VisibleIndex changes do not affect it.
        /// </summary>
        private void gv_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            GridView gv = sender as GridView;
            if (gv.FocusedColumn.ColumnHandle > 10)
            {
                e.Cancel = false;
                return;
            }
            e.Cancel = true;
        }

        /// <summary>
        /// Opens the products of the first selected model's style. With no selection,
        /// FirstOrDefault on the empty handle array gives 0, which is the first row.
        /// </summary>
        private void gvModel_DoubleClick(object sender, EventArgs e)
        {
            if (productList != null && productList.Length != 0)
            {
                int[] sr = gvModel.GetSelectedRows();
                int s = sr.FirstOrDefault();
                SS_MODEL_C temp1 = (SS_MODEL_C)gvModel.GetRow(s);
                long seciliStyle = temp1.STYLE_ID;
                fillBindingProduct(seciliStyle);

            }
            
        }

        /// <summary>
        /// Saves edited model-row days onto the products each model row stood for at load time,
        /// then reloads the season on success.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                List<SS_MODEL_C> data = gvModel.DataSource as List<SS_MODEL_C>;
                var kurallar = new List<SAFETYSTOCK_RULES>();                
                foreach (var item in data)
                {
                    // orjModel gives the days this row had at load time, which pick out its
                    // products even after the row was edited. For example, a row loaded as 10/20
                    // and edited to 12/20 matches products A and B at 10/20 and sends both with
                    // 12/20, while product C at 15/30 is left untouched.
                    List<SS_MODEL_C> orjProd = orjList.Where(x => x.STYLE_ID == item.STYLE_ID && x.MAINGROUP_ID == item.MAINGROUP_ID && x.ENOUGH_DAYS_MIN == orjModel[item].ENOUGH_DAYS_MIN && x.ENOUGH_DAYS_MAX == orjModel[item].ENOUGH_DAYS_MAX).ToList();
                    foreach (var urun in orjProd)
                    {
                        // Each product that had this model row's loaded days is compared with the
                        // row. Only products whose days differ are sent, and they keep their
                        // current quantity and equivalent from orjList.
                        if (urun.ENOUGH_DAYS_MIN != item.ENOUGH_DAYS_MIN || urun.ENOUGH_DAYS_MAX != item.ENOUGH_DAYS_MAX)
                        {
                            kurallar.Add(new SAFETYSTOCK_RULES { PRODUCT_ID = urun.PRODUCT_ID, SEASON_ID = urun.SEASON_ID, COMPANY_ID = urun.COMPANY_ID, SALES_QTY_MIN = urun.SALES_QTY_MIN, SAME_PRODUCT_ID = urun.SAME_PRODUCT_ID, ENOUGH_DAYS_MIN = item.ENOUGH_DAYS_MIN, ENOUGH_DAYS_MAX = item.ENOUGH_DAYS_MAX });
                        }
                        
                    }
                    

                }
                
                if (kurallar.Count > 0)
                {
                    if (SplashScreenManager.Default == null)
                        SplashScreenManager.ShowForm(typeof(Bases.Libs.WaitForm2), true, true);
                    Kullanici u = Kullanici.Instance;

                    var kaydedildi = u.Servisler.getDagitimClient().updateSafetyStockDatas(kurallar.ToArray());
                    // The reload rebuilds orjList, the model grid and orjModel from the stored
                    // data. It sees the wait form already up, so it does not show a second one and
                    // closes this one at its end.
                    if (kaydedildi) getProductListFromDb(selectedSeason);
                    if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                        SplashScreenManager.CloseForm();
                    if (!kaydedildi)
                        MessageBox.Show("Kayıt yapılamadı.");
                }

            }
            catch (Exception ex)
            {
                // The wait form is up only while the rules are being saved, so a failed save is
                // reported and one before it, with nothing loaded, stays silent.
                if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                {
                    SplashScreenManager.CloseForm();
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Sends the product grid's rows through ProductUpdate. Before any model is opened the list
        /// is null, and ProductUpdate's loop then fails inside its own catch without a message.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                var data = gvProduct.DataSource as List<SS_MODEL_C>;

                ProductUpdate(data);

            }
            catch (Exception ex)
            {
                throw;
            }

        }

        /// <summary>
        /// Asks the service to calculate for the selected season, from its start date (or 100 days
        /// before today when it has none) up to yesterday. The result goes to the clipboard as a
        /// table and is not shown in any grid.
        /// </summary>
        private void btn_algoritma_Click(object sender, EventArgs e)
        {
            if (SplashScreenManager.Default == null)
                SplashScreenManager.ShowForm(typeof(Bases.Libs.WaitForm2), true, true);
            Kullanici u = Kullanici.Instance;
            selectedSeason = (long)comboBox1.SelectedValue;
            var sezon = seasonList.Where(x => x.ID == selectedSeason).FirstOrDefault();

            PRODUCT_DAY_S[] ss = u.Servisler.getDagitimClient().CalculateSafetyStock(sezon.ID, sezon.STARTDATE ?? DateTime.Today.AddDays(-100), DateTime.Today.AddDays(-1));
            PriraRo peratool = new PriraRo();
            if(ss!= null)
                peratool.DataTableExportClipBoard(peratool.GenericToDataTable(ss.ToList()));

            if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                SplashScreenManager.CloseForm();

        }

        /// <summary>
        /// Parses with Convert.ToInt32. For example, "15" gives 15, "abc" throws FormatException
        /// and "3000000000" throws OverflowException, both of which return def, while a null string
        /// gives 0.
        /// </summary>
        public long ConvertToLong(string s, long def)
        {
            long prv_value = 0;
            try
            {
                prv_value = System.Convert.ToInt32(s);
            }
            catch (Exception)
            {
                prv_value = def;
            }
            return prv_value;
        }

        /// <summary>
        /// Reads rules from an Excel file laid out like the export: company in row 1 column B,
        /// season code in row 1 column D, headers in row 2 and data from row 3 in columns A to H.
        /// Products are matched by name, and all built rules are saved in one call. Returns the
        /// text the caller shows.
        /// </summary>
        public string importSS()
        {
            string resp = "";
            // The rules take their season from the file header, not from this combo value.
            selectedSeason = (long)comboBox1.SelectedValue;
            var splash = new SplashScreenManager(null, typeof(Bases.Libs.FormProgressBar), true, true, false);
            try
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = "Excel Dosyası | *.xls;*.xlsx";
                ofd.Title = "Lütfen bir excel dökümanı seçiniz";
                // The dialog result is ignored. On cancel FileName is empty, File.Open throws, and
                // the catch returns the exception message.
                ofd.ShowDialog();

                string fileToImport = ofd.FileName;
                FileStream stream = File.Open(fileToImport, FileMode.Open, FileAccess.Read);

                Excel.IExcelDataReader excelReader = Excel.ExcelReaderFactory.CreateOpenXmlReader(stream);
                DataTable dtCurrentImport = new DataTable();
                bool bError = false;

                ServiceGenelClient newClient = (ServiceGenelClient)ClientRepository.ClientBuilder.buildClient<IServiceGenel>(MyGlobals.credential);
                ServiceScmClient newScmClient = (ServiceScmClient)ClientRepository.ClientBuilder.buildClient<IServiceScm>(MyGlobals.credential);
                splash.ShowWaitForm();
                int totalrows = 0;
                // This pass only counts rows for the progress bar and uses up the reader, hence
                // the reopen below.
                while (excelReader.Read())
                {
                    totalrows++;
                }
                excelReader.Close();
                stream.Close();
                stream = File.Open(fileToImport, FileMode.Open, FileAccess.Read);
                excelReader = Excel.ExcelReaderFactory.CreateOpenXmlReader(stream);

                excelReader.Read();
                string company = excelReader.GetString(1);
                string season = excelReader.GetString(3);
                // The season is matched by code against the full season list, not only seasonList,
                // and the company by case-insensitive name. Either lookup failing returns a
                // message before anything is saved.
                var season_ = newClient.getSeasonAllList().Where(x=>x.CODE == season).FirstOrDefault();
                
                if (season_ == null)
                {
                    splash.CloseWaitForm();
                    resp = "Excel Tabosunda belirtilen sezon kodu bulunaması. Satır 1, Sütun D Değer: " + season;
                    return resp;
                }
                var company_ = newClient.getCompanyList().Where(x=>x.NAME.ToLower() == company.ToLower()).FirstOrDefault();
                
                if (company_ == null)
                {
                    splash.CloseWaitForm();
                    resp = "Excel Tabosunda belirtilen Firma kodu bulunaması. Satır 1, Sürun B Değer: " + company;
                    return resp;
                }

                // Skips the header row so that the loop starts at the first data row.
                excelReader.Read();

                // The progress maximum includes the two header rows.
                splash.SendCommand(FormProgressBar.WaitFormCommand.ParamFormPosition, totalrows);
                splash.SetWaitFormDescription("Dosya işleniyor");
                int i = 0;
                List<EXCEL_MODEL> models = new List<EXCEL_MODEL>();
                while (excelReader.Read())
                {
                    i++;
                    // Columns A to H map to model, colour, size, product, equivalent, lower days,
                    // upper days and minimum quantity. Unparsable numbers become 0.
                    models.Add(new EXCEL_MODEL()
                    {
                        STYLE_NAME = excelReader.GetString(0),
                        COLOR_NAME = excelReader.GetString(1),
                        SIZE_NAME = excelReader.GetString(2),
                        PRODUCT_NAME =excelReader.GetString(3),
                        SAME_PRODUCT_NAME = excelReader.GetString(4),
                        ENOUGH_DAYS_MIN=(int)ConvertToLong(excelReader.GetString(5),0),
                        ENOUGH_DAYS_MAX = (int)ConvertToLong(excelReader.GetString(6), 0),
                        SALES_QTY_MIN = (int)ConvertToLong(excelReader.GetString(7),0),
                        
                    });
                    splash.SendCommand(FormProgressBar.WaitFormCommand.IncreaseProgress, i);
                }

                // Product and equivalent names are resolved together in one service call, and
                // nulls are dropped first.
                var allnames = models.Select(x => x.PRODUCT_NAME).ToList().Concat(models.Select(x => x.SAME_PRODUCT_NAME).ToList()).Where(z => z != null).Distinct().ToArray();
                Kullanici u = Kullanici.Instance;
                productList = u.Servisler.getDagitimClient().GetProductsWithCode(allnames);
                var kurallar = new List<SAFETYSTOCK_RULES>();
                    foreach (var item in models)
                {
                    // A row whose product name is not found adds no rule and only flags an error.
                    var temp1 = productList.Where(x => x.PRODUCT_NAME == item.PRODUCT_NAME).FirstOrDefault();
                    if (temp1 != null)
                    {
                        item.PRODUCT_ID = temp1.PRODUCT_ID;

                        // An empty name means no equivalent, so SAME_PRODUCT_ID stays 0. A name
                        // that is not found flags an error, but the rule is still added with 0.
                        if (item.SAME_PRODUCT_NAME != "")
                        {
                            var esProd = productList.Where(x => x.PRODUCT_NAME == item.SAME_PRODUCT_NAME).FirstOrDefault();
                            if (esProd != null)
                            {
                                item.SAME_PRODUCT_ID = esProd.PRODUCT_ID;
                            }
                            else
                            {
                                bError = true;
                            }
                        }
                        
                        kurallar.Add(new SAFETYSTOCK_RULES
                        {
                            SEASON_ID =season_.ID,
                            PRODUCT_ID = item.PRODUCT_ID,
                            SAME_PRODUCT_ID = item.SAME_PRODUCT_ID,
                            ENOUGH_DAYS_MAX = item.ENOUGH_DAYS_MAX,
                            ENOUGH_DAYS_MIN = item.ENOUGH_DAYS_MIN,
                            SALES_QTY_MIN = item.SALES_QTY_MIN,
                            COMPANY_ID = company_.ID
                        });
                    }
                    else
                    {
                        bError = true;
                    }
                }
				
                // Saves whatever rules were built, even when some rows were flagged.
                var kaydedildi = ZalveRel.Moduller.Giris.Kullanici.Instance.Servisler.getDagitimClient().updateSafetyStockDatas(kurallar.ToArray());

                if (bError)
                {
                    splash.CloseWaitForm();
                    MessageBox.Show("Hatalı satırlar var. İşlem Gerçekleşti.");
                }
				
                excelReader.Close();
                splash.CloseWaitForm();
                resp = kaydedildi ? "OK" : "Kayıt yapılamadı.";
            }
            catch (Exception ex)
            {
                resp = ex.Message;
            }

            return resp;
        }
        /// <summary>
        /// Shows importSS's result, which is "OK", a failure text or an exception message.
        /// </summary>
        private void btn_excel_Click(object sender, EventArgs e)
        {
            MessageBox.Show(importSS());
        }

        /// <summary>
        /// Exports the selected season's stored rules to a new Excel workbook in the layout
        /// importSS reads back. Names come from one product lookup that covers both products and
        /// equivalents, and COMPANY_ID is the user's company.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (SplashScreenManager.Default == null)
                SplashScreenManager.ShowForm(typeof(Bases.Libs.WaitForm2), true, true);
            selectedSeason = (long)comboBox1.SelectedValue;
            Kullanici u = Kullanici.Instance;
            SAFETYSTOCK_RULES[] list = u.Servisler.getDagitimClient().getSafetyStockDatas(selectedSeason);
            // Equivalent IDs are included so that their names can be written in column E.
            var productIds = list.Select(x => x.PRODUCT_ID).ToList().Concat(list.Select(x => x.SAME_PRODUCT_ID).ToList()).Distinct().ToArray();
            productList = u.Servisler.getDagitimClient().getProductsWithId(productIds);


            List<EXCEL_MODEL> le = new List<EXCEL_MODEL>();
            foreach (SAFETYSTOCK_RULES item in list)
            {
                EXCEL_MODEL temp = new EXCEL_MODEL
                {
                    PRODUCT_ID = item.PRODUCT_ID,
                    SEASON_ID = item.SEASON_ID,
                    SAME_PRODUCT_ID = item.SAME_PRODUCT_ID,
                    ENOUGH_DAYS_MAX = item.ENOUGH_DAYS_MAX,
                    ENOUGH_DAYS_MIN = item.ENOUGH_DAYS_MIN,
                    SALES_QTY_MIN = item.SALES_QTY_MIN,
                    COMPANY_ID = u.getCompanyId()
                };
                var prd = productList.Where(x => x.PRODUCT_ID == item.PRODUCT_ID).FirstOrDefault();
                if (prd != null)
                {
                    temp.PRODUCT_NAME = prd.PRODUCT_NAME;
                    temp.STYLE_NAME = prd.STYLE_NAME;                    
                    temp.COLOR_NAME = prd.COLOR_NAME;
                    temp.SIZE_NAME = prd.SIZE_NAME;
                }
                prd = productList.Where(x => x.PRODUCT_ID == item.SAME_PRODUCT_ID).FirstOrDefault();
                if (prd != null)
                {
                    temp.SAME_PRODUCT_NAME = prd.PRODUCT_NAME;
                }
                le.Add(temp);                
            }

            if (le != null && le.Count>0)
            {
                Microsoft.Office.Interop.Excel._Application app = new Microsoft.Office.Interop.Excel.Application();
                Microsoft.Office.Interop.Excel._Workbook workbook = app.Workbooks.Add(Type.Missing);
                Microsoft.Office.Interop.Excel._Worksheet worksheet = null;

                try
                {

                    worksheet = workbook.ActiveSheet;
                    worksheet.Name = "SafetyStock Kurallar";
                    // Columns A to F are set to text so that model, colour, size and product codes
                    // are not turned into numbers. The numeric columns G and H keep the default
                    // format.
                    worksheet.Columns["A"].NumberFormat = "@";
                    worksheet.Columns["B"].NumberFormat = "@";
                    worksheet.Columns["C"].NumberFormat = "@";
                    worksheet.Columns["D"].NumberFormat = "@";
                    worksheet.Columns["E"].NumberFormat = "@";
                    worksheet.Columns["F"].NumberFormat = "@";
                    worksheet.Cells[1, 1] = "COMPANY";
                    // The header row holds the company name and season code that importSS matches
                    // on.
                    worksheet.Cells[1, 2] = u.Servisler.getGenelClient().getCompanyList().Where(x => x.ID == u.getCompanyId()).FirstOrDefault().NAME;
                    worksheet.Cells[1, 3] = "SEZON";
                    worksheet.Cells[1, 4] = seasonList.Where(x => x.ID == selectedSeason).FirstOrDefault().CODE;
                    worksheet.Cells[2, 1] = "MODEL";
                    worksheet.Cells[2, 2] = "RENK";
                    worksheet.Cells[2, 3] = "BEDEN";
                    worksheet.Cells[2, 4] = "ÜRÜN";
                    worksheet.Cells[2, 5] = "EŞLENİK";
                    worksheet.Cells[2, 6] = "MIN GUN";
                    worksheet.Cells[2, 7] = "MAX GUN";
                    worksheet.Cells[2, 8] = "MIN ADET";
                    int r = 3;
                    for (int i = 0; i < le.Count(); i++)
                    {
                        worksheet.Cells[r, 1] = le[i].STYLE_NAME;
                        worksheet.Cells[r, 2] = le[i].COLOR_NAME;
                        worksheet.Cells[r, 3] = le[i].SIZE_NAME;
                        worksheet.Cells[r, 4] = le[i].PRODUCT_NAME;
                        worksheet.Cells[r, 5] = le[i].SAME_PRODUCT_NAME;                        
                        worksheet.Cells[r, 6] = le[i].ENOUGH_DAYS_MIN;
                        worksheet.Cells[r, 7] = le[i].ENOUGH_DAYS_MAX;
                        worksheet.Cells[r, 8] = le[i].SALES_QTY_MIN;
                        r++;
                    }
                    SaveFileDialog sfd = new SaveFileDialog();

                    sfd.Filter = "Excel files (*.xlsx)|*.xlsx|All files (*.*)|*.*";
                    // FilterIndex is one-based, so 2 preselects "All files".
                    sfd.FilterIndex = 2;

                    // The wait form is closed before the save dialog opens.
                    if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                        SplashScreenManager.CloseForm();
                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        workbook.SaveAs(sfd.FileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                        MessageBox.Show("Aktarım Başarılı.");
                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                finally
                {

                    // Excel is quit even when saving is cancelled or fails.
                    app.Quit();
                    workbook = null;
                    app = null;
                }
            }
            Funcs.closeWaitForm();


        }
    
        /// <summary>
        /// Row type for both grids, orjList and orjModel. It has no Equals or GetHashCode override,
        /// so instances compare by reference as dictionary keys.
        /// </summary>
        public class SS_MODEL_C
        {
            public long COMPANY_ID { get; set; }
            public long SEASON_ID { get; set; }
            public long MAINGROUP_ID { get; set; }
            public string MAINGROUP_NAME { get; set; }
            /// <summary>
            /// Beden ID
            /// </summary>
            public long SIZE_ID { get; set; }
            public long STYLE_ID { get; set; }
            public string STYLE_NAME { get; set; }
            public long OPTION_ID { get; set; }
            public string OPTION_NAME { get; set; }
            public long PRODUCT_ID { get; set; }
            public string PRODUCT_NAME { get; set; }
            public string SAME_PRODUCT_NAME { get; set; }
            public int? SUPPLY_DAYS { get; set; }
            /// <summary>
            /// Satış data gereksinimi minimum düzeydeyse bu satışın min adeti tanımlanır.
            /// </summary>
            public long? SALES_QTY_MIN { get; set; }
            public int? ENOUGH_DAYS_MIN { get; set; }
            public int? ENOUGH_DAYS_MAX { get; set; }
            /// <summary>
            /// 0 stands for no equivalent product. Loading sets it to 0 whenever the stored
            /// equivalent is not among the candidates.
            /// </summary>
            public long SAME_PRODUCT_ID { get; set; }

        }

        /// <summary>
        /// Adds the colour and size names that only the Excel layout uses. Import and export also
        /// use the inherited fields for IDs, names and rule values.
        /// </summary>
        public class EXCEL_MODEL: SS_MODEL_C
        {
            public string COLOR_NAME { get; set; }
            public string SIZE_NAME { get; set; }
        }
    }
}
