/*
 * Lets the user narrow source stock and target branches with check-list filters, loads each set
 * into a pivot grid, and submits the selected rows to the distribution service as a DIREKT_IHTIYAC
 * request. The constructor fills the shared request object de with target formulas and, depending
 * on the project string, picks which cached table links act as source and target filters.
 * hareketFiltreleriniHazirla1 must run before the two filter clicks, because it creates the check
 * lists, keyed by link ID, that they read. filtreClickKaynak and filtreClickHedef fill
 * kaynakUrunler and hedefSubeler. dagit then reads the rows marked SEC from both arrays to build
 * and send the request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZalveRel.Moduller.MDagitim.Forms;
using ZalveRel.Moduller.MDagitim.MVC.Model;
using ZalveRel.Moduller.MDagitim.ServerSiniflari;
using ZalveRel.PeraPivot.Temp;
using CalmeVel.EltevanServiceReferenceCL;
using DevExpress.XtraEditors;
using DevExpress.XtraPivotGrid;
using ZalveRel.Moduller.Giris;
using ZalveRel.Moduller.Genel;
using DevExpress.XtraSplashScreen;

namespace ZalveRel.Moduller.MDagitim.Yontem {
    public class IhtiyacHesabinaGoreMA : IDagitimYontem {
        /// <summary>
        /// Rows last loaded into the source and target grids. Both stay null until the matching
        /// filter click, and dagit treats null as an empty array.
        /// </summary>
        RENVAREN_STOK_GUNCEL_C[] kaynakUrunler;
        RENVAREN_DGT_SUBE_VIEW_C[] hedefSubeler;
        /// <summary>
        /// A field initializer runs before the constructor body, so the project branches below can
        /// use this value. The comparisons are exact, case-sensitive string matches, and any
        /// project string that none of them matches falls through to the else branches.
        /// </summary>
        string prj = Kullanici.Instance.Servisler.getDagitimClient().getProject();
        public IhtiyacHesabinaGoreMA() {
            de.dt = DagitimTipi.DIREKT_IHTIYAC;
            // Each ekleStokFormul call adds a field, an operation (TOPLA or BOLME), a number and a
            // caption to the builder. getFiltreler then yields them for de.hedefFormuller, which
            // reaches the service inside de when dagit calls createDagitim.
            TableLinkFiltreOlustur hedefFormuller = new TableLinkFiltreOlustur();
            hedefFormuller.ekleStokFormul(MATERIAL_FIELD_NAME.SATIS_GUN, DagitimFormulIslem.TOPLA, 120, "SATIS GUN");
            hedefFormuller.ekleStokFormul(MATERIAL_FIELD_NAME.IHTIYAC_GUN, DagitimFormulIslem.TOPLA, 15, "IHTIYAC GUN");
            hedefFormuller.ekleStokFormul(MATERIAL_FIELD_NAME.FAZLA_GUN, DagitimFormulIslem.TOPLA, 30, "FAZLA GUN");
            hedefFormuller.ekleStokFormul(MATERIAL_FIELD_NAME.RAF_OMRU, DagitimFormulIslem.TOPLA, 21, "KAYNAK RAF OMRU");
            hedefFormuller.ekleStokFormul(MATERIAL_FIELD_NAME.REQ_ID, DagitimFormulIslem.BOLME, 14, "HEDEF RAF OMRU");
            hedefFormuller.ekleStokFormul(MATERIAL_FIELD_NAME.TREND, DagitimFormulIslem.TOPLA, 0, "HEDEF TREND");
            hedefFormuller.ekleStokFormul(MATERIAL_FIELD_NAME.ORAN, DagitimFormulIslem.BOLME, 0, "SG ORAN");
            de.hedefFormuller = hedefFormuller.getFiltreler().ToArray();

            // Each branch selects link rows from TableLinksLocal by a fixed set of IDs. The source
            // set drives the source check lists and filters, and the target set drives the target
            // ones. An ID that is absent from the cache is skipped by Where without an error.
            if (prj == "RENRIREX") {
                kaynakHF = ZalveRel.PeraPivot.Temp.TableLinksLocal.Instance.Links.Where(p => p.ID == 218 || p.ID == 106 || p.ID == 209 || p.ID == 205 || p.ID == 207 || p.ID == 211 || p.ID == 224 || p.ID == 201 || p.ID == 103 || p.ID == 242 || p.ID == 243).ToList();
                hedefHF = ZalveRel.PeraPivot.Temp.TableLinksLocal.Instance.Links.Where(p => p.ID == 201 || p.ID == 218 || p.ID == 220 || p.ID == 106).ToList();

            } else if (prj == "ARF") {

                kaynakHF = ZalveRel.PeraPivot.Temp.TableLinksLocal.Instance.Links.Where(p => p.ID == 106 || p.ID == 219 || p.ID == 244 || p.ID == 209 || p.ID == 205 || p.ID == 207 || p.ID == 211 || p.ID == 233).ToList();
                hedefHF = ZalveRel.PeraPivot.Temp.TableLinksLocal.Instance.Links.Where(p => p.ID == 219 || p.ID == 244 || p.ID == 218 || p.ID == 220 || p.ID == 106).ToList();
            } else if (prj == "BR") {
                kaynakHF = ZalveRel.PeraPivot.Temp.TableLinksLocal.Instance.Links.Where(p => p.ID == 106 || p.ID == 239 || p.ID == 205 || p.ID == 207 || p.ID == 240 || p.ID == 241 || p.ID == 211).ToList();
                hedefHF = ZalveRel.PeraPivot.Temp.TableLinksLocal.Instance.Links.Where(p => p.ID == 201 || p.ID == 219 || p.ID == 220 || p.ID == 240 || p.ID == 241).ToList();
            } else if (prj == "EREN") {
                // Only this branch also sets de.kaynakFormuller, building three source formulas
                // the same way as the target formulas; no other branch here sets it.
                TableLinkFiltreOlustur kaynakFormuller = new TableLinkFiltreOlustur();
                kaynakFormuller.ekleStokFormul(MATERIAL_FIELD_NAME.LAST_SALE_AVG, DagitimFormulIslem.TOPLA, 10, "RPT GÜN SAYISI");
                kaynakFormuller.ekleStokFormul(MATERIAL_FIELD_NAME.AVG_DLV, DagitimFormulIslem.TOPLA, 21, "SEVK GÜN SAYISI");
                kaynakFormuller.ekleStokFormul(MATERIAL_FIELD_NAME.AVG_INC, DagitimFormulIslem.TOPLA, 21, "TRANSFER GÜN SAYISI");
                de.kaynakFormuller = kaynakFormuller.getFiltreler().ToArray();

                // This branch and the final else sort the source links by ID, so their check lists
                // and filter order follow ascending ID. The other branches keep the cache's order.
                kaynakHF = ZalveRel.PeraPivot.Temp.TableLinksLocal.Instance.Links.Where(p => p.ID == 238 || p.ID == 209 || p.ID == 205 || p.ID == 211 || p.ID == 219 || p.ID == 220 || p.ID == 237 || p.ID == 236).OrderBy(p => p.ID).ToList();
                hedefHF = ZalveRel.PeraPivot.Temp.TableLinksLocal.Instance.Links.Where(p => p.ID == 220 || p.ID == 219 || p.ID == 236 || p.ID == 106).ToList();
            } else {
                // Reached by every project string not matched above, including the "MNS" value
                // that the filter clicks test later.
                kaynakHF = ZalveRel.PeraPivot.Temp.TableLinksLocal.Instance.Links.Where(p => p.ID == 106 || p.ID == 209 || p.ID == 205 || p.ID == 211 || p.ID == 219 || p.ID == 220).OrderBy(p => p.ID).ToList();
                hedefHF = ZalveRel.PeraPivot.Temp.TableLinksLocal.Instance.Links.Where(p => p.ID == 220 || p.ID == 219 || p.ID == 236).ToList();
            }
        }


        /// <summary>
        /// Builds one check list per source link and per target link, reusing any list already
        /// stored under the same link ID. Each list is bound to that link's definition list, and
        /// the lists with their captions are then handed to GroupPanelDuzen for layout.
        /// </summary>
        public override void hareketFiltreleriniHazirla1(GroupControl gcxKaynak1, GroupControl gcxKaynak2, GroupControl gcxHedef) {
            foreach (TableLink tl in kaynakHF) {
                // The link is registered with TableLinkTanimCaches before getTanimList is asked
                // for its definitions.
                ZalveRel.PeraPivot.Temp.TableLinkTanimCaches.Instance.add(tl);
                GroupControl pCtrl = new GroupControl();
                pCtrl.Dock = DockStyle.Top;
                pCtrl.Text = tl.CAPTION;
                if (!kaynakHFClb.ContainsKey(tl.ID)) {
                    kaynakHFClb.Add(tl.ID, new CheckedListBoxControl());

                }
                kaynakHFClb[tl.ID].Name = "kaynakcl_" + tl.ID.ToString();
                // Items are shown by Value and keyed by Key. The filter clicks read the checked
                // items as KeyValuePair<long, string>, so the list must hold that type or the
                // foreach cast throws.
                kaynakHFClb[tl.ID].DataSource = TableLinkTanimCaches.Instance.getTanimList(tl.ID);
                kaynakHFClb[tl.ID].Tag = tl;
                kaynakHFClb[tl.ID].Dock = DockStyle.Top;
                kaynakHFClb[tl.ID].CheckOnClick = true;
                kaynakHFClb[tl.ID].DisplayMember = "Value";
                kaynakHFClb[tl.ID].ValueMember = "Key";
                // Source and target lists share the same two handlers: a right click checks every
                // item and a double click clears them all.
                kaynakHFClb[tl.ID].MouseClick += new MouseEventHandler(kyn_Click);
                kaynakHFClb[tl.ID].DoubleClick += new EventHandler(kyn_DblClick);
                kaynakHFClb[tl.ID].IncrementalSearch = true;
                
            }
            // Source lists are spread over the two source group controls with true as the first
            // argument.
            GroupPanelDuzen gpd2= new GroupPanelDuzen(true, gcxKaynak1, gcxKaynak2, kaynakHFClb.Values.ToArray(), kaynakHF.Select(p => p.CAPTION).ToArray());
            foreach (TableLink tl in hedefHF) {
                ZalveRel.PeraPivot.Temp.TableLinkTanimCaches.Instance.add(tl);
                GroupControl pCtrl = new GroupControl();
                pCtrl.Dock = DockStyle.Top;
                pCtrl.Text = tl.CAPTION;
                if (!hedefHFClb.ContainsKey(tl.ID))
                    hedefHFClb.Add(tl.ID, new CheckedListBoxControl());
                hedefHFClb[tl.ID].Name = "hedefcl_" + tl.ID.ToString();
                hedefHFClb[tl.ID].DataSource = TableLinkTanimCaches.Instance.getTanimList(tl.ID);
                hedefHFClb[tl.ID].Tag = tl;
                hedefHFClb[tl.ID].Dock = DockStyle.Top;
                hedefHFClb[tl.ID].CheckOnClick = true;
                hedefHFClb[tl.ID].DisplayMember = "Value";
                hedefHFClb[tl.ID].ValueMember = "Key";
                hedefHFClb[tl.ID].MouseClick += new MouseEventHandler(kyn_Click);
                hedefHFClb[tl.ID].DoubleClick += new EventHandler(kyn_DblClick);
                hedefHFClb[tl.ID].IncrementalSearch = true;
            }
            // Target lists go into the single target group control, passed for both slots, with
            // false as the first argument.
            GroupPanelDuzen gpd= new GroupPanelDuzen(false,gcxHedef,gcxHedef,hedefHFClb.Values.ToArray(),hedefHF.Select(p=>p.CAPTION).ToArray());

        }
        public void kyn_DblClick(object sender, EventArgs e) {
            CheckedListBoxControl clb = sender as CheckedListBoxControl;
            clb.UnCheckAll();
        }
        public void kyn_Click(object sender, MouseEventArgs e) {
            CheckedListBoxControl clb = sender as CheckedListBoxControl;
            // Only the right button checks everything; a left click still toggles one item through
            // CheckOnClick.
            if (e.Button == MouseButtons.Right) {
                clb.CheckAll();
            }
        }

        /// <summary>
        /// Turns the checked items of each source list into a COMPARE_IN filter, fetches source
        /// stock rows and lays them out in the pivot grid. kaynakHFClb[tl.ID] throws
        /// KeyNotFoundException if hareketFiltreleriniHazirla1 has not added that link yet.
        /// </summary>
        public override void filtreClickKaynak(PivotGridControl pg) {
            if (SplashScreenManager.Default == null) SplashScreenManager.ShowForm(typeof(WaitForm2));
            // hF has one slot per source link, filled by i in link order, so hF[i] matches
            // kaynakHF[i].
            TableLinkFiltre[] hF = new TableLinkFiltre[kaynakHF.Count];
            int i = 0;
            foreach (TableLink tl in kaynakHF) {
                List<long> filtreValues = new List<long>();
                foreach (KeyValuePair<long, string> kvp in kaynakHFClb[tl.ID].CheckedItems)
                    filtreValues.Add(kvp.Key);


                // Source filters put the link's FIELD_NAME_HAREKET into both FIELD_NAME and
                // FIELD_NAME_HAREKET, whereas target filters use the link's FIELD_NAME. The season
                // lookup below matches on this value. When nothing is checked, filtreList is an
                // empty array.
                hF[i] = new TableLinkFiltre {
                    ID = tl.ID,
                    TABLE_NAME = tl.TABLE_NAME,
                    FIELD_NAME_CAP = tl.FIELD_NAME_CAP,
                    FIELD_TYPE = tl.FIELD_TYPE,
                    FIELD_NAME = tl.FIELD_NAME_HAREKET,
                    FIELD_NAME_HAREKET = tl.FIELD_NAME_HAREKET,
                    filtreType = FiltreType.COMPARE_IN,
                    filtreList = filtreValues.ToArray()
                };
                i++;
            }
            // Every project except RENRIREX gets an extra LIMIT_DECIMAL filter on ADET with limit
            // 1, appended after the check-list filters so the indexes in hF stay aligned with
            // kaynakHF.
            if (prj!="RENRIREX") {
                TableLinkFiltre satisGuneGoreOlanlar = new TableLinkFiltre() {
                    FIELD_NAME=MATERIAL_FIELD_NAME.ADET,
                    limitBuyukKucuk=DagitimFormulIslem.TOPLA,
                    limitDeger=1,
                    filtreType=FiltreType.LIMIT_DECIMAL
                };
                // Arrays have a fixed size, so the filter is appended through a list copy. For
                // example, six link filters become seven, with the limit filter last.
                List<TableLinkFiltre> hFList = hF.ToList();
                hFList.Add(satisGuneGoreOlanlar);
                hF = hFList.ToArray();
            }
          
            try {
              // de.sezon receives the checked values of the first filter whose FIELD_NAME is
              // SEASON, or null when no source link carries that field name.
              de.sezon= hF.Where(p=> p.FIELD_NAME==MATERIAL_FIELD_NAME.SEASON).Select(p=>p.filtreList).FirstOrDefault();
            } catch (Exception) {
                MessageBox.Show("Lütfen sezon seçiniz!");
                return;
            }
            if(prj=="EREN")
                kul.Servisler.getDagitimClient().updatePlanDueDate();//uyumsuz sipariş kalmasin diye
            // de.TR1TO2 decides which loader fetches the rows; both loaders receive the filters
            // and true. The result stays in kaynakUrunler, where dagit later reads each row's SEC
            // flag.
            if (de.TR1TO2) kaynakUrunler = getKaynakTrTo(hF, true);
            else kaynakUrunler = getKaynak(hF, true);
            pg.DataSource = kaynakUrunler;
            // The wait form opens only when none exists and closes only when it exists and is
            // visible, so the two calls stay paired.
            if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                        SplashScreenManager.CloseForm();
            // Fields are recreated from RENVAREN_STOK_GUNCEL_C on every click, and the project blocks
            // below then move fields by name; a renamed property would make that lookup fail at
            // run time.
            IPivodGridAyarlari c = new PivotGridTanimEnt(pg);
           
            c.createFieldsfromType(typeof(RENVAREN_STOK_GUNCEL_C));
            // Projects without a block here keep the layout that createFieldsfromType produced. In
            // this block STYLE_CODE and STYLE_ID first go to the filter area and then move to
            // rows, so only STR_QTY and RENK_ID remain filters. The rows end up in the order main
            // group, style code, style, depot.
            if (prj == "MNS") {

                (c.pg.Fields["STYLE_ID"]).Area = DevExpress.XtraPivotGrid.PivotArea.FilterArea;//filtre
                (c.pg.Fields["STYLE_CODE"]).Area = DevExpress.XtraPivotGrid.PivotArea.FilterArea;//filtre
                (c.pg.Fields["STR_QTY"]).Area = DevExpress.XtraPivotGrid.PivotArea.FilterArea;//filtre
                (c.pg.Fields["RENK_ID"]).Area = DevExpress.XtraPivotGrid.PivotArea.FilterArea;//filtre

                (c.pg.Fields["MAINGROUP_ID"]).Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
                (c.pg.Fields["MAINGROUP_ID"]).AreaIndex = 0;

                (c.pg.Fields["STYLE_CODE"]).Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
                (c.pg.Fields["STYLE_CODE"]).AreaIndex = 1;

                (c.pg.Fields["STYLE_ID"]).Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
                (c.pg.Fields["STYLE_ID"]).AreaIndex = 2;

                (c.pg.Fields["DEPO_DETAY_ID"]).Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
                (c.pg.Fields["DEPO_DETAY_ID"]).AreaIndex = 3;


            }
            // RENRIREX shows rows in the order depot, main group, style, style code, colour, and
            // data in the order net inventory, net quantity, SG ratio.
            if (prj == "RENRIREX") {
                (c.pg.Fields["DEPO_DETAY_ID"]).Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
                (c.pg.Fields["DEPO_DETAY_ID"]).AreaIndex = 0;

                (c.pg.Fields["MAINGROUP_ID"]).Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
                (c.pg.Fields["MAINGROUP_ID"]).AreaIndex = 1;

                (c.pg.Fields["STYLE_ID"]).Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
                (c.pg.Fields["STYLE_ID"]).AreaIndex = 2;
                (c.pg.Fields["STYLE_ID"]).Caption = "ÜST BARKOD";

                (c.pg.Fields["STYLE_CODE"]).Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
                (c.pg.Fields["STYLE_CODE"]).AreaIndex = 3;
                (c.pg.Fields["STYLE_CODE"]).Caption = "ÜRÜN ADI";

                (c.pg.Fields["OPTION_CODE"]).Area = DevExpress.XtraPivotGrid.PivotArea.FilterArea;//filtre
                (c.pg.Fields["OPTION_CODE"]).Caption = "RENK BARKOD";

                (c.pg.Fields["PRODUCT_ID"]).Area = DevExpress.XtraPivotGrid.PivotArea.FilterArea;//filtre
                (c.pg.Fields["PRODUCT_ID"]).Caption = "ÜRÜN BARKOD";

                (c.pg.Fields["PRODUCT_CODE"]).Caption = "MATNR";
                (c.pg.Fields["PRODUCT_CODE"]).Area = DevExpress.XtraPivotGrid.PivotArea.FilterArea;//filtre
                
                (c.pg.Fields["RENK_ID"]).Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
                (c.pg.Fields["RENK_ID"]).AreaIndex = 4;
                
                (c.pg.Fields["STR_QTY"]).Area = DevExpress.XtraPivotGrid.PivotArea.FilterArea;//filtre
                (c.pg.Fields["BY_ENV_MIKTAR"]).Area = DevExpress.XtraPivotGrid.PivotArea.FilterArea;//filtre
                (c.pg.Fields["NET_ENVANTER"]).Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
                (c.pg.Fields["NET_ENVANTER"]).AreaIndex = 0;
                (c.pg.Fields["BY_NET_MIKTAR"]).Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
                (c.pg.Fields["BY_NET_MIKTAR"]).AreaIndex = 1;
                (c.pg.Fields["OPTION_SG_ORAN"]).Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
                (c.pg.Fields["OPTION_SG_ORAN"]).AreaIndex = 2;
            }
        }

        /// <summary>
        /// Works like the source click but for branches: it builds COMPARE_IN filters from the
        /// target lists, fetches branches through getHedef and shows them in the pivot grid. It
        /// also needs hareketFiltreleriniHazirla1 to have run first.
        /// </summary>
        public override void filtreClickHedef(PivotGridControl pg) {
            if (SplashScreenManager.Default == null) SplashScreenManager.ShowForm(typeof(WaitForm2));
            List<TableLinkFiltre> hF = new List<TableLinkFiltre>();
            int i = 0;
            foreach (TableLink tl in hedefHF) {
                List<long> filtreValues = new List<long>();
                foreach (KeyValuePair<long, string> kvp in hedefHFClb[tl.ID].CheckedItems)
                    filtreValues.Add(kvp.Key);

                TableLinkFiltre tlf = new TableLinkFiltre {
                    ID = tl.ID,
                    TABLE_NAME = tl.TABLE_NAME,
                    FIELD_NAME = tl.FIELD_NAME,
                    FIELD_NAME_CAP = tl.FIELD_NAME_CAP,
                    FIELD_TYPE = tl.FIELD_TYPE,
                    FIELD_NAME_HAREKET = tl.FIELD_NAME_HAREKET,
                    filtreList = filtreValues.ToArray(),
                    filtreType = FiltreType.COMPARE_IN
                };
                
                hF.Add(tlf);
                i++;
            }
            RENVAREN_DGT_SUBE_S[] hDgtAll= getHedef(hF.ToArray());

            // Service rows are copied into view rows with SEC false, so no branch is selected
            // until SEC is set on it, and a null DEPO_DETAY_ID becomes 0. Some names differ
            // between the two types: SATIS_KANAL_ID maps to SALESCHANNEL_ID and STOREBRAND_ID maps
            // to STORE_BRAND_ID.
            this.hedefSubeler = hDgtAll
                .Select(p => new RENVAREN_DGT_SUBE_VIEW_C() {
                    ID = p.ID,
                    SUBE_ADI = p.SUBE_ADI,
                    REGION = p.REGION,
                    COMPANY = p.COMPANY,
                    STORETYPE = p.STORETYPE,
                    SALESCHANNEL=p.SALESCHANNEL,
                    SALESCHANNEL_ID=p.SATIS_KANAL_ID,
                    COMPANY_ID=p.COMPANY_ID,
                    ULKE_KODU=p.ULKE_KODU,
                    DEPO_DETAY_ID=p.DEPO_DETAY_ID.GetValueOrDefault(),
                    CODE =p.CODE,
                    STORE_BRAND_ID=p.STOREBRAND_ID,
                    STOREBRAND=p.STOREBRAND,
                    REGION_ID=p.REGION_ID,
                    STORETYPE_ID=p.STORETYPE_ID,
                    SEC=false
                }).ToArray();
            // hedefSubeler is both the grid's data source and the array dagit scans, so SEC flags
            // changed through the grid are the ones dagit sees.
            pg.DataSource = hedefSubeler;
            if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                        SplashScreenManager.CloseForm();

            IPivodGridAyarlari hdf = new PivotGridTanimEnt(pg);
            hdf.createFieldsfromType(typeof(RENVAREN_DGT_SUBE_VIEW_C));
            // Only some projects move fields here; every other project keeps the default field
            // layout.
            if(prj=="MNS") {
                (hdf.pg.Fields["STOREBRAND"]).Area = DevExpress.XtraPivotGrid.PivotArea.FilterArea;//filtre
                


            }
            // For these two projects, store type and region become filter fields instead of
            // staying in their default areas.
            if (prj == "RENRIREX"|| prj == "ARF") {
                (hdf.pg.Fields["STORETYPE"]).Area = DevExpress.XtraPivotGrid.PivotArea.FilterArea;//filtre
                (hdf.pg.Fields["REGION"]).Area = DevExpress.XtraPivotGrid.PivotArea.FilterArea;//filtre
            }
        }

        /// <summary>
        /// Collects the selected source and target rows into de, submits it through createDagitim
        /// and returns the service's integer result.
        /// </summary>
        public override int dagit() {
            // Null arrays become empty ones so the Where calls below can run even before either
            // filter click; the empty-selection checks then throw.
            if (kaynakUrunler == null) kaynakUrunler = new RENVAREN_STOK_GUNCEL_C[0];
            if (hedefSubeler == null) hedefSubeler = new RENVAREN_DGT_SUBE_VIEW_C[0];
            de.dt = DagitimTipi.DIREKT_IHTIYAC;
            de.dy = DagitimYontemiTipi.IHTIYAC_HESABINA;
            // These are distinct IDs over the selected rows. For example, selected rows (product
            // 5, depot 1), (product 5, depot 2) and (product 7, depot 1) give productIDs {5, 7}
            // and kaynakDepoIds {1, 2}. A null PRODUCT_ID or DEPO_DETAY_ID becomes 0.
            de.productIDs = kaynakUrunler.Where(p => p.SEC == true).Select(p => p.PRODUCT_ID.GetValueOrDefault()).Distinct().ToArray();
            de.kaynakDepoIds = kaynakUrunler.Where(p => p.SEC == true).Select(p => p.DEPO_DETAY_ID.GetValueOrDefault()).Distinct().ToArray();
            de.hedefDepoIds = hedefSubeler.Where(p => p.SEC == true).Select(p => p.DEPO_DETAY_ID).Distinct().ToArray();
            // Every selected source row adds one depot ID, so an empty list means no source row
            // has SEC true. This check runs first, so when neither side is selected the product
            // message is the one thrown.
            if (de.kaynakDepoIds.Count() == 0) throw new Exception("Ürün seçimi yapılmadı");
            if (de.hedefDepoIds.Count() == 0) throw new Exception("Şube seçimi yapılmadı");

            if (SplashScreenManager.Default == null) SplashScreenManager.ShowForm(typeof(WaitForm2));
            // The whole de is sent, including the constructor's formulas and de.sezon from the
            // last source click. The wait form closes only after the call returns.
            int r = kul.Servisler.getDagitimClient().createDagitim(de);
            if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                SplashScreenManager.CloseForm();
            return r;
        }

        public override void Dispose() {

        }
    }
}
