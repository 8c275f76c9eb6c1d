/*
 * Runs one distribution method through a fixed order of calls. The constructor uses the project
 * code to choose which table links act as source and target filters, and it records stock formula
 * limits on de. hareketFiltreleriniHazirla1 turns each link into a checked list box.
 * filtreClickKaynak and filtreClickHedef read the checked keys, load stock rows and branches from
 * the service and bind them to pivot grids. dagit gathers the rows whose SEC flag is set and asks
 * the distribution client to create the distribution, returning its id.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPivotGrid;
using ZalveRel.Moduller.Giris;
using ZalveRel.Moduller.Genel;
using ZalveRel.Moduller.MDagitim.ServerSiniflari;
using ZalveRel.PeraPivot.Temp;
using CalmeVel.EltevanServiceReferenceCL;
using ZalveRel.Moduller.MDagitim.MVC.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using DevExpress.XtraSplashScreen;
using ZalveRel.Moduller.MDagitim.Forms;
using System.Data;
using ZalveRel.Moduller.MDagitim;
using System.IO.Compression;

namespace ZalveRel.Moduller.MDagitim.Yontem
{
    public class PerformansaGoreToparlama:IDagitimYontem
    {
        #region variables
        /// <summary>
        /// Source stock rows from the last filtreClickKaynak call; dagit reads their SEC flags, so
        /// each reload discards any earlier selection.
        /// </summary>
        RENVAREN_STOK_GUNCEL_C[] kaynakUrunler;
        /// <summary>
        /// Target branches built by filtreClickHedef, all starting with SEC set to false.
        /// </summary>
        RENVAREN_DGT_SUBE_VIEW_C[] hedefSubeler;
        /// <summary>
        /// Fetched once per instance from the distribution client; every project-specific branch
        /// below compares it by exact string.
        /// </summary>
        string prj = Kullanici.Instance.Servisler.getDagitimClient().getProject();
        #endregion variables
        public PerformansaGoreToparlama()
        {
            // dagit sets this again just before creating the distribution.
            de.dt = DagitimTipi.TOPLAMAP;
           

             ServerSiniflari.TableLinkFiltreOlustur t = new ServerSiniflari.TableLinkFiltreOlustur();
            // Applies to every project: the DIRIKLIK_ORANI field must be at least 0.2.
            t.ekleStokFormul(MATERIAL_FIELD_NAME.DIRIKLIK_ORANI, DagitimFormulIslem.BUYUKEGIT, 0.2f, "KIRIKLIK ORANI");

            // EREN adds three day-count limits, so its source queries carry four formula filters
            // instead of one.
            if (prj== "EREN")
            {
                t.ekleStokFormul(MATERIAL_FIELD_NAME.DAGITIM_SATIS_GUN_SAYISI, DagitimFormulIslem.BUYUKEGIT, 21, "SEVK GÜN SAYISI");
                t.ekleStokFormul(MATERIAL_FIELD_NAME.DAGITIM_RPT_GUN_SAYISI, DagitimFormulIslem.BUYUKEGIT, 10, "RPT GÜN SAYISI");
                t.ekleStokFormul(MATERIAL_FIELD_NAME.DAGITIM_TRANSFER_GUN_SAYISI, DagitimFormulIslem.BUYUKEGIT, 21, "TRANSFER GÜN SAYISI");
            }
             // Stored on de so filtreClickKaynak can append these limits after the checked-item
             // filters.
             de.kaynakFormuller = t.getFiltreler().ToArray();

            // Any project code not matched here falls to the final else. EREN and the default set
            // are sorted by ID, while RENRIREX and ARF keep the order of Links; that order decides
            // the order of the list boxes and of the filters built from them.
            if (prj == "RENRIREX")
            {
                kaynakHF = ZalveRel.PeraPivot.Temp.TableLinksLocal.Instance.Links.Where(p => p.ID == 218 || p.ID == 106 || p.ID == 209 || p.ID == 205 || p.ID == 207 || p.ID == 211 || p.ID == 224 || p.ID == 201).ToList();
                hedefHF = ZalveRel.PeraPivot.Temp.TableLinksLocal.Instance.Links.Where(p => p.ID == 201 || p.ID == 218 || p.ID == 220).ToList();
            }
            else if (prj == "EREN")
            {
                kaynakHF = ZalveRel.PeraPivot.Temp.TableLinksLocal.Instance.Links.Where(p => p.ID == 106 || p.ID == 209 || p.ID == 205 || p.ID == 211 || p.ID == 219 || p.ID==220 || p.ID==236 || p.ID ==237).OrderBy(p=>p.ID).ToList();
                hedefHF = ZalveRel.PeraPivot.Temp.TableLinksLocal.Instance.Links.Where(p => p.ID == 219 || p.ID == 220 || p.ID == 236 || p.ID == 106).ToList();
            }
            else if (prj == "ARF")
            {
                kaynakHF = ZalveRel.PeraPivot.Temp.TableLinksLocal.Instance.Links.Where(p => p.ID == 106 || p.ID == 219 || p.ID == 244 || p.ID == 209 || p.ID == 205 || p.ID == 207 || p.ID == 211 ||p.ID==233).ToList();
                hedefHF = ZalveRel.PeraPivot.Temp.TableLinksLocal.Instance.Links.Where(p => p.ID == 219 || p.ID == 244 || p.ID == 218 || p.ID == 220 || p.ID == 106 ).ToList();
            }
            else
            {
                kaynakHF = ZalveRel.PeraPivot.Temp.TableLinksLocal.Instance.Links.Where(p => p.ID == 106 || p.ID == 209 || p.ID == 205 || p.ID == 211 || p.ID == 219 || p.ID == 220 ||p.ID==236).OrderBy(p=>p.ID).ToList();
                hedefHF = ZalveRel.PeraPivot.Temp.TableLinksLocal.Instance.Links.Where(p => p.ID == 219 || p.ID == 220 || p.ID == 236).ToList();
            }
        }
      
        /// <summary>
        /// Must run before either filtreClick method, because those methods look up the list boxes
        /// by link ID in kaynakHFClb and hedefHFClb.
        /// </summary>
        public override void hareketFiltreleriniHazirla1(GroupControl gcxKaynak1 , GroupControl gcxKaynak2, GroupControl gcxHedef) 
        {
            GroupPanelDuzen kaynakHFDuzen;
            GroupPanelDuzen hedefHFDuzen;

            foreach (TableLink p in kaynakHF)
            {
                TableLinkTanimCaches.Instance.add(p);
                GroupControl gcx1 = new GroupControl();
                gcx1.Dock = System.Windows.Forms.DockStyle.Top;
                gcx1.Text = p.CAPTION;

                // An existing box is reused and rebound, so repeated calls do not create
                // duplicates; two links with the same ID would share one box.
                if (!kaynakHFClb.ContainsKey(p.ID)) kaynakHFClb.Add(p.ID, new CheckedListBoxControl());
                kaynakHFClb[p.ID].Name = "kaynakcl_" + p.ID;
                // Each item is a key/value pair: the Key is sent as the filter value and the Value
                // is displayed.
                kaynakHFClb[p.ID].DataSource = TableLinkTanimCaches.Instance.getTanimList(p.ID);
                kaynakHFClb[p.ID].Tag = p;
                kaynakHFClb[p.ID].Dock = System.Windows.Forms.DockStyle.Top;
                kaynakHFClb[p.ID].CheckOnClick = true;
                kaynakHFClb[p.ID].DisplayMember = "Value";
                kaynakHFClb[p.ID].ValueMember = "Key";
                // Right-click checks every item and double-click unchecks every item (see the two
                // handlers below).
                kaynakHFClb[p.ID].MouseClick += new System.Windows.Forms.MouseEventHandler(kyn_Click);
                kaynakHFClb[p.ID].DoubleClick += new EventHandler(kyn_DblClick);
                kaynakHFClb[p.ID].IncrementalSearch = true;

            }

            // The source boxes go to two group controls (flag true), while the target boxes below
            // use gcxHedef for both slots (flag false).
            kaynakHFDuzen = new GroupPanelDuzen(true, gcxKaynak1, gcxKaynak2, kaynakHFClb.Values.ToArray(), kaynakHF.Select(p => p.CAPTION).ToArray());

            foreach (TableLink p in hedefHF)
            {
                TableLinkTanimCaches.Instance.add(p);
                GroupControl gcx1 = new GroupControl();
                gcx1.Dock = System.Windows.Forms.DockStyle.Top;
                gcx1.Text = p.CAPTION;

                if (!hedefHFClb.ContainsKey(p.ID)) hedefHFClb.Add(p.ID, new CheckedListBoxControl());
                hedefHFClb[p.ID].Name = "hedefcl_" + p.ID;
                hedefHFClb[p.ID].DataSource = TableLinkTanimCaches.Instance.getTanimList(p.ID);
                hedefHFClb[p.ID].Tag = p;
                hedefHFClb[p.ID].Dock = System.Windows.Forms.DockStyle.Top;
                hedefHFClb[p.ID].CheckOnClick = true;
                hedefHFClb[p.ID].DisplayMember = "Value";
                hedefHFClb[p.ID].ValueMember = "Key";
                hedefHFClb[p.ID].MouseClick += new System.Windows.Forms.MouseEventHandler(kyn_Click);
                hedefHFClb[p.ID].DoubleClick += new EventHandler(kyn_DblClick);
                hedefHFClb[p.ID].IncrementalSearch = true;
            }

            hedefHFDuzen = new GroupPanelDuzen(false, gcxHedef, gcxHedef, hedefHFClb.Values.ToArray(), hedefHF.Select(p => p.CAPTION).ToArray());

        }


        /// <summary>
        /// Clears every check in the list box that raised the event.
        /// </summary>
        public void kyn_DblClick(object sender, EventArgs e)
        {
            (sender as CheckedListBoxControl).UnCheckAll();
        }
        public void kyn_Click(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only the right mouse button triggers check-all; other clicks are left to
            // CheckOnClick.
            if (e.Button == System.Windows.Forms.MouseButtons.Right) (sender as CheckedListBoxControl).CheckAll();
           
        }

     
        /// <summary>
        /// Throws KeyNotFoundException if hareketFiltreleriniHazirla1 has not created a box for
        /// every link in kaynakHF.
        /// </summary>
        public override void filtreClickKaynak(PivotGridControl pg)
        {
            if (SplashScreenManager.Default == null) SplashScreenManager.ShowForm(typeof(WaitForm2));

            List<TableLinkFiltre> filtreler = new List<TableLinkFiltre>();
            int i = 0;
            foreach (TableLink p in kaynakHF)
            {
                List<long> checkItem = new List<long>();
                // The foreach cast assumes every checked item is a KeyValuePair<long, string>; any
                // other item type throws InvalidCastException.
                foreach (KeyValuePair<long, string> item in kaynakHFClb[p.ID].CheckedItems)
                {
                    checkItem.Add(item.Key);
                }

                filtreler.Add(new TableLinkFiltre());
                filtreler[i].ID = p.ID;
                filtreler[i].TABLE_NAME = p.TABLE_NAME;
                filtreler[i].FIELD_NAME_CAP = p.FIELD_NAME_CAP;
                filtreler[i].FIELD_TYPE = p.FIELD_TYPE;
                // FIELD_NAME takes the movement column name here, whereas filtreClickHedef uses
                // the link's FIELD_NAME; the EREN season lookup below matches on this value.
                filtreler[i].FIELD_NAME = p.FIELD_NAME_HAREKET;
                filtreler[i].FIELD_NAME_HAREKET = p.FIELD_NAME_HAREKET;
                filtreler[i].filtreType = FiltreType.Tanim;
                // If nothing is checked, this is an empty array and is sent as is.
                filtreler[i].filtreList = checkItem.ToArray();
                i++;
            }
            filtreler.AddRange(de.kaynakFormuller);
            // Adds a further formula filter on every call, SCALED_QTY of at least 1; it is not
            // stored on de.
            TableLinkFiltre tlfPres = new TableLinkFiltre();
            tlfPres.FIELD_NAME = MATERIAL_FIELD_NAME.SCALED_QTY;
            tlfPres.limitBuyukKucuk = DagitimFormulIslem.BUYUKEGIT;
            tlfPres.limitDeger = 1;
            tlfPres.filtreType = FiltreType.Formul;

            filtreler.Add(tlfPres);
            if (prj == "EREN")
            {
                try
                {
                    // Takes the checked keys of the first filter whose field is SEASON. For
                    // example, checked keys 3 and 4 give de.sezon = {3, 4}; with no such filter
                    // FirstOrDefault returns null and de.sezon becomes null.
                    de.sezon = filtreler.Where(p=>p.FIELD_NAME== MATERIAL_FIELD_NAME.SEASON).Select(p=>p.filtreList).FirstOrDefault();
                }
                catch (Exception)
                {
                    System.Windows.Forms.MessageBox.Show("Lütfen sezon seçiniz!");
                    return;
                }
                

            }
            // For EREN, this service call runs before the stock query.
            if (prj == "EREN") kul.Servisler.getDagitimClient().updatePlanDueDate();//plan due date alanını güncelliyor
            // de.TR1TO2 decides which loader builds the rows; both receive the same filter array.
            if (de.TR1TO2)
            {
                kaynakUrunler = getKaynakTrTo(filtreler.ToArray(),true);
            }
            else
            {
                kaynakUrunler = getKaynak(filtreler.ToArray(),true);
            }
            pg.DataSource = kaynakUrunler;

            // The wait form is closed only if it is still visible, so an already closed form
            // causes no error.
            if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible) SplashScreenManager.CloseForm();

            // The pivot fields are regenerated from the row type after the data source is set, and
            // the project-specific layout is applied on top. Every field name used below must
            // exist as a property of RENVAREN_STOK_GUNCEL_C, or the indexer lookup will not find it.
            IPivodGridAyarlari ipg = new PivotGridTanimEnt(pg);
            ipg.createFieldsfromType(typeof(RENVAREN_STOK_GUNCEL_C));

            // MNS layout: STYLE_CODE and STYLE_ID are placed in the filter area first and then
            // moved to the row area below, so only STR_QTY and RENK_ID stay as filters.
            if (prj == "MNS")
            {
                ipg.pg.Fields["STYLE_ID"].Area = PivotArea.FilterArea;
                ipg.pg.Fields["STYLE_CODE"].Area = PivotArea.FilterArea;
                ipg.pg.Fields["STR_QTY"].Area = PivotArea.FilterArea;
                ipg.pg.Fields["RENK_ID"].Area = PivotArea.FilterArea;

                // Row order after these steps: MAINGROUP_ID, STYLE_CODE, STYLE_ID, DEPO_DETAY_ID.
                ipg.pg.Fields["MAINGROUP_ID"].Area = PivotArea.RowArea;
                ipg.pg.Fields["MAINGROUP_ID"].AreaIndex = 0;
                ipg.pg.Fields["STYLE_CODE"].Area = PivotArea.RowArea;
                ipg.pg.Fields["STYLE_CODE"].AreaIndex = 1;
                ipg.pg.Fields["STYLE_ID"].Area = PivotArea.RowArea;
                ipg.pg.Fields["STYLE_ID"].AreaIndex = 2;
                ipg.pg.Fields["DEPO_DETAY_ID"].Area = PivotArea.RowArea;
                ipg.pg.Fields["DEPO_DETAY_ID"].AreaIndex = 3;
            }
            // RENRIREX layout: four row fields, four filter fields and three data fields, each set
            // with an explicit AreaIndex.
            if (prj == "RENRIREX")
            {
                ipg.pg.Fields["DEPO_DETAY_ID"].Area = PivotArea.FilterArea;
                ipg.pg.Fields["STYLE_CODE"].Area = PivotArea.FilterArea;

                ipg.pg.Fields["MAINGROUP_ID"].Area = PivotArea.RowArea;
                ipg.pg.Fields["MAINGROUP_ID"].AreaIndex = 0;
                ipg.pg.Fields["STYLE_ID"].Area = PivotArea.RowArea;
                ipg.pg.Fields["STYLE_ID"].AreaIndex = 1;
                ipg.pg.Fields["RENK_ID"].Area = PivotArea.RowArea;
                ipg.pg.Fields["RENK_ID"].AreaIndex = 2;
                ipg.pg.Fields["OPTION_CODE"].Area = PivotArea.RowArea;
                ipg.pg.Fields["OPTION_CODE"].AreaIndex = 3;
                // Only the caption changes; the bound column stays OPTION_CODE.
                ipg.pg.Fields["OPTION_CODE"].Caption = "ÜST BARKOD";

                ipg.pg.Fields["STR_QTY"].Area = PivotArea.FilterArea;
                ipg.pg.Fields["BY_ENV_MIKTAR"].Area = PivotArea.FilterArea;

               

                ipg.pg.Fields["NET_ENVANTER"].Area = PivotArea.DataArea;
                ipg.pg.Fields["NET_ENVANTER"].AreaIndex = 0;
                ipg.pg.Fields["BY_NET_MIKTAR"].Area = PivotArea.DataArea;
                ipg.pg.Fields["BY_NET_MIKTAR"].AreaIndex = 1;
                ipg.pg.Fields["OPTION_AF"].Area = PivotArea.DataArea;
                ipg.pg.Fields["OPTION_AF"].AreaIndex = 2;
                ipg.pg.Fields["OPTION_AF"].Caption = "OPT.KIRIKLIK";
            }
        }

        /// <summary>
        /// Requires the target boxes from hareketFiltreleriniHazirla1; no formula filters are added
        /// to the branch query.
        /// </summary>
        public override void filtreClickHedef(PivotGridControl pg)
        {
            if (SplashScreenManager.Default == null) SplashScreenManager.ShowForm(typeof(WaitForm2));
            List<TableLinkFiltre> filtreler = new List<TableLinkFiltre>();
            int i = 0;
            foreach (TableLink p in hedefHF)
            {
                List<long> checkItem = new List<long>();
                foreach (KeyValuePair<long, string> item in hedefHFClb[p.ID].CheckedItems)
                {
                    checkItem.Add(item.Key);
                }
                TableLinkFiltre tlf = new TableLinkFiltre();
                tlf.ID = p.ID;
                tlf.TABLE_NAME = p.TABLE_NAME;
                tlf.FIELD_NAME = p.FIELD_NAME;
                tlf.FIELD_NAME_CAP = p.FIELD_NAME_CAP;
                tlf.FIELD_TYPE = p.FIELD_TYPE;
                tlf.FIELD_NAME_HAREKET = p.FIELD_NAME_HAREKET;
                tlf.filtreList = checkItem.ToArray();
                tlf.filtreType = FiltreType.Tanim;
                filtreler.Add(tlf);
                i++;
            }

            // An unchecked box still contributes a filter with an empty key list.
            RENVAREN_DGT_SUBE_S[] subeler = getHedef(filtreler.ToArray());
            // A null DEPO_DETAY_ID becomes 0 through GetValueOrDefault, and SEC is false so no
            // branch starts out selected.
            hedefSubeler = subeler.Select(p => new RENVAREN_DGT_SUBE_VIEW_C  { ID = p.ID, SUBE_ADI = p.SUBE_ADI, REGION = p.REGION, COMPANY = p.COMPANY, STORETYPE = p.STORETYPE, SALESCHANNEL = p.SALESCHANNEL, SALESCHANNEL_ID = p.SATIS_KANAL_ID,COMPANY_ID=p.COMPANY_ID,ULKE_KODU=p.ULKE_KODU,DEPO_DETAY_ID=p.DEPO_DETAY_ID.GetValueOrDefault() ,CODE=p.CODE,STORE_BRAND_ID=p.STOREBRAND_ID,REGION_ID=p.REGION_ID,STORETYPE_ID=p.STORETYPE_ID,SEC=false }).ToArray();
           
            pg.DataSource = hedefSubeler;

            if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible) SplashScreenManager.CloseForm();

            // As with the source grid, fields come from the row type, and the MNS and RENRIREX
            // blocks only move named fields into the filter area.
            IPivodGridAyarlari ipg = new PivotGridTanimEnt(pg);
            ipg.createFieldsfromType(typeof(RENVAREN_DGT_SUBE_VIEW_C));

            if (prj == "MNS")
            {
                ipg.pg.Fields["STOREBRAND"].Area = PivotArea.FilterArea;
            }
            if (prj == "RENRIREX")
            {
                ipg.pg.Fields["STORETYPE"].Area = PivotArea.FilterArea;
                ipg.pg.Fields["REGION"].Area = PivotArea.FilterArea;
            }
        }

        /// <summary>
        /// Returns the id that the distribution client gives for the new distribution.
        /// </summary>
        public override int dagit()
        {
            // A null array (no filter run yet) becomes empty, so the selection check below throws
            // a readable message instead of a NullReferenceException.
            if (kaynakUrunler == null) kaynakUrunler = new RENVAREN_STOK_GUNCEL_C[0];
            if (hedefSubeler == null) hedefSubeler = new RENVAREN_DGT_SUBE_VIEW_C[0];

            de.dt = DagitimTipi.TOPLAMAP;
            de.dy = DagitimYontemiTipi.PERFORMANS;
            // A row with a null PRODUCT_ID contributes 0. For example, selected rows in depots 5,
            // 5 and 7 give kaynakDepoIds = {5, 7}.
            de.productIDs  = ( from p in kaynakUrunler where p.SEC == true select p.PRODUCT_ID.GetValueOrDefault()).Distinct().ToArray();
            de.kaynakDepoIds =  (from p in kaynakUrunler where p.SEC == true select p.DEPO_DETAY_ID.GetValueOrDefault()).Distinct().ToArray();
            de.hedefDepoIds =  (from p in hedefSubeler where p.SEC == true select p.DEPO_DETAY_ID).Distinct().ToArray();
            // The source selection is checked before the target selection, so when both are empty
            // only the product message appears.
            if (de.kaynakDepoIds.Count() == 0) throw new Exception("Ürün seçimi yapılmadı");
            if (de.hedefDepoIds.Count() == 0) throw new Exception("Şube seçimi yapılmadı");

            if (SplashScreenManager.Default == null) SplashScreenManager.ShowForm(typeof(WaitForm2));
           
            // The method type (PERFORMANS), the distinct ids and the formula filters and season
            // set earlier all travel to the service on de.
            int dagitimId= kul.Servisler.getDagitimClient().createDagitim(de);

            if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible) SplashScreenManager.CloseForm();

            return dagitimId;
        }
        /// <summary>
        /// Nothing is released here; the list boxes stay in the dictionaries.
        /// </summary>
        public override void Dispose()
        {
           
        }
    }
}
