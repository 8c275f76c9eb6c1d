/*
 * Implements a distribution method that starts from inventory (ENVANTERDEN) and is tagged
 * SIPARISEGORE. The constructor picks project-specific source and target table links, and
 * hareketFiltreleriniHazirla1 builds one checked list box per link. filtreClickKaynak and
 * filtreClickHedef turn the checked items into filter requests, load source stock rows and target
 * branch rows, and show them in pivot grids. dagit then takes the rows whose SEC flag is set and
 * sends the request in de to the distribution service. The list boxes must exist before either
 * filter click, because both index the dictionaries by link ID.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraPivotGrid;
using ZalveRel.Moduller.Genel;
using ZalveRel.Moduller.MDagitim.Forms;
using ZalveRel.Moduller.MDagitim.MVC.Model;
using ZalveRel.PeraPivot.Temp;
using CalmeVel.EltevanServiceReferenceCL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraSplashScreen;

namespace ZalveRel.Moduller.MDagitim.Yontem
{
    /// <summary>
    /// The distribution request de, the service holder kul, the link lists and the two list-box
    /// dictionaries are used here but not declared here; this class fills and reads them.
    /// </summary>
    public class SipariseGoreYontem : IDagitimYontem
    {

        /// <summary>
        /// Source stock rows last loaded by filtreClickKaynak. This stays null until that call, and
        /// dagit treats null as an empty array.
        /// </summary>
        RENVAREN_STOK_GUNCEL_C[] kaynakUrunler;
        /// <summary>
        /// Target branch rows last loaded by filtreClickHedef. Each row is created with SEC false,
        /// so none counts in dagit until its SEC is set.
        /// </summary>
        RENVAREN_DGT_SUBE_VIEW_C[] hedefSubeler;
        /// <summary>
        /// Project key that the constructor compares against fixed strings to choose the link IDs.
        /// </summary>
        private String prj = "";
        public SipariseGoreYontem(String project)
        {
            prj = project;
            // Type and method are fixed at construction and travel with every createDagitim
            // request.
            de.dt = DagitimTipi.ENVANTERDEN;
            de.dy = DagitimYontemiTipi.SIPARISEGORE;
           

            // Each known project gets its own source and target link IDs; any other value,
            // including an empty string, falls to the last branch.
            if (prj == "RENRIREX")
            {
                kaynakHF = ZalveRel.PeraPivot.Temp.TableLinksLocal.Instance.Links.Where(p => p.ID == 105 || p.ID == 209 || p.ID == 205 || p.ID == 207 || p.ID == 211 || p.ID == 224).ToList();
                hedefHF = ZalveRel.PeraPivot.Temp.TableLinksLocal.Instance.Links.Where(p => p.ID == 201 || p.ID == 218 || p.ID == 220).ToList();
            }
            else if (prj == "SOLLALIO")
            {
                // OrderBy fixes ascending ID order, which is the order the list boxes are built
                // and the filters are sent. The RENRIREX branch keeps the order of the links as
                // stored.
                kaynakHF = ZalveRel.PeraPivot.Temp.TableLinksLocal.Instance.Links.Where(p => p.ID == 105 || p.ID == 205 || p.ID == 209 || p.ID == 211 || p.ID == 237).OrderBy(p => p.ID).ToList();
                hedefHF = ZalveRel.PeraPivot.Temp.TableLinksLocal.Instance.Links.Where(p => p.ID == 220 || p.ID == 219 || p.ID == 236 || p.ID == 106).ToList();
            }
            else
            {
                kaynakHF = ZalveRel.PeraPivot.Temp.TableLinksLocal.Instance.Links.Where(p => p.ID == 105
                    || p.ID == 209 || p.ID == 210 || p.ID == 211 || p.ID == 205 || p.ID == 221
                    ).OrderBy(p => p.ID).ToList();

                hedefHF = ZalveRel.PeraPivot.Temp.TableLinksLocal.Instance.Links.Where(p => p.ID == 201).ToList();
            }
        }


        public override int dagit()
        {
            // Guards let dagit run before any filter click; the empty arrays then fail the
            // selection checks below.
            if (kaynakUrunler == null) kaynakUrunler = new RENVAREN_STOK_GUNCEL_C[0];
            if (hedefSubeler == null) hedefSubeler = new RENVAREN_DGT_SUBE_VIEW_C[0];

            // Missing product or depot IDs become 0. Distinct removes repeats, since several
            // selected rows can share a product or depot.
            this.de.productIDs = kaynakUrunler.Where(p => p.SEC == true).Select(p => p.PRODUCT_ID ?? 0).Distinct().ToArray();
            this.de.kaynakDepoIds = kaynakUrunler.Where(p => p.SEC == true).Select(p => p.DEPO_DETAY_ID ?? 0).Distinct().ToArray();
            this.de.hedefDepoIds = hedefSubeler.Where(p => p.SEC == true).Select(p => p.DEPO_DETAY_ID).Distinct().ToArray();

            // Example: selected source rows from depots 7 and 9 give kaynakDepoIds {7, 9}. That
            // passes the empty check but throws at the single-depot check, so every selected
            // source row must come from one depot.
            if (de.kaynakDepoIds.Count() == 0)
                throw new Exception("Ürün seçimi yapılmadı");
            if (de.hedefDepoIds.Count() == 0)
                throw new Exception("Şube seçimi yapılmadı");
            if (de.kaynakDepoIds.Distinct().Count() > 1)
                throw new Exception("İlk dagitimda kaynak depo sayısı 1 olmalı");

            // A wait form is shown only if none is already open, and it is closed after the
            // service returns.
            if (SplashScreenManager.Default == null) SplashScreenManager.ShowForm(typeof(WaitForm2));
            // Returns the ID that the service assigns to the new distribution.
            int dagitimId = kul.Servisler.getDagitimClient().createDagitim(de);
            if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible) SplashScreenManager.CloseForm();
            return dagitimId;
        }

        public override void hareketFiltreleriniHazirla1(GroupControl gcxKaynak1, GroupControl gcxKaynak2, GroupControl gcxHedef)
        {
            // Each link is registered in the cache, then its list box is reused or created under
            // the link ID. A repeat call rebinds the existing boxes instead of adding duplicates.
            foreach (var table in kaynakHF)
            {
                TableLinkTanimCaches.Instance.add(table);
                GroupControl tmpP = new GroupControl();
                tmpP.Dock = DockStyle.Top;
                tmpP.Text = table.CAPTION;
                if (kaynakHFClb.ContainsKey(table.ID) == false) kaynakHFClb.Add(table.ID, new CheckedListBoxControl());
                kaynakHFClb[table.ID].Name = "kaynakcl_" + table.ID;

                // Items are bound as Key/Value pairs; filtreClickKaynak reads CheckedItems as
                // KeyValuePair<long, String>, so the list must hold such pairs.
                kaynakHFClb[table.ID].DataSource = TableLinkTanimCaches.Instance.getTanimList(table.ID);
                kaynakHFClb[table.ID].Tag = table;
                kaynakHFClb[table.ID].Dock = DockStyle.Top;

                kaynakHFClb[table.ID].CheckOnClick = true;
                kaynakHFClb[table.ID].DisplayMember = "Value";
                kaynakHFClb[table.ID].ValueMember = "Key";
            }

            // Source boxes are spread over two group controls; the target boxes below pass
            // gcxHedef twice and false as the first argument.
            GroupPanelDuzen kaynakGp = new GroupPanelDuzen(true, gcxKaynak1, gcxKaynak2, kaynakHFClb.Values.ToArray(), kaynakHF.Select(p => p.CAPTION).ToArray());

            foreach (var table in hedefHF)
            {
                TableLinkTanimCaches.Instance.add(table);
                GroupControl tmpP = new GroupControl();
                tmpP.Dock = DockStyle.Top;
                tmpP.Text = table.CAPTION;

                if (hedefHFClb.ContainsKey(table.ID) == false) hedefHFClb.Add(table.ID, new CheckedListBoxControl());
                hedefHFClb[table.ID].Name = "hedefcl_" + table.ID;

                hedefHFClb[table.ID].DataSource = TableLinkTanimCaches.Instance.getTanimList(table.ID);
                hedefHFClb[table.ID].Tag = table;
                hedefHFClb[table.ID].Dock = DockStyle.Top;

                hedefHFClb[table.ID].CheckOnClick = true;
                hedefHFClb[table.ID].DisplayMember = "Value";
                hedefHFClb[table.ID].ValueMember = "Key";
            }

            GroupPanelDuzen hedefGp = new GroupPanelDuzen(false, gcxHedef, gcxHedef, hedefHFClb.Values.ToArray(), hedefHF.Select(p => p.CAPTION).ToArray());
        }

        /// <summary>
        /// Sends one LISTE filter per source link, built from that link's checked keys. A box with
        /// nothing checked still sends a filter, with an empty list.
        /// </summary>
        public override void filtreClickKaynak(PivotGridControl pg)
        {
            if (SplashScreenManager.Default == null) SplashScreenManager.ShowForm(typeof(WaitForm2));
            List<TableLinkFiltre> requestHF = new List<TableLinkFiltre>();
            int i = 0;
            foreach (var table in kaynakHF)
            {
                List<long> secilenItemIds = new List<long>();
                foreach (KeyValuePair<long, String> keyValue in kaynakHFClb[table.ID].CheckedItems)
                {
                    secilenItemIds.Add(keyValue.Key);
                }
                requestHF.Add(new TableLinkFiltre());
                requestHF[i].ID = table.ID;
                requestHF[i].TABLE_NAME = table.TABLE_NAME;
                requestHF[i].FIELD_NAME = table.FIELD_NAME_HAREKET;
                requestHF[i].FIELD_NAME_CAP = table.FIELD_NAME_CAP;
                requestHF[i].FIELD_TYPE = table.FIELD_TYPE;
                requestHF[i].FIELD_NAME_HAREKET = table.FIELD_NAME_HAREKET;
                requestHF[i].filtreType = FiltreType.LISTE;
                requestHF[i].filtreList = secilenItemIds.ToArray();
                i++;
            }

            // A LIMIT filter on NET_ENVANTER with BUYUK and value 1 is appended after all link
            // filters.
            TableLinkFiltre netEnvanterLimiti = new TableLinkFiltre();
            netEnvanterLimiti.FIELD_NAME = MATERIAL_FIELD_NAME.NET_ENVANTER;
            netEnvanterLimiti.limitBuyukKucuk = DagitimFormulIslem.BUYUK;
            netEnvanterLimiti.limitDeger = 1;
            netEnvanterLimiti.filtreType = FiltreType.LIMIT;
            requestHF.Add(netEnvanterLimiti);

            try
            {
                // Picks the checked list of the link whose movement field name equals SEZONKOD.
                // FirstOrDefault yields null when no link matches.
                de.sezon = requestHF.Where(p => p.FIELD_NAME == MATERIAL_FIELD_NAME.SEZONKOD).Select(p => p.filtreList).FirstOrDefault();
            }
            catch (Exception)
            {
                MessageBox.Show("Lütfen sezon seçiniz!");
                return;
            }

            // The new result replaces kaynakUrunler, so SEC marks on earlier rows are not carried
            // over.
            kaynakUrunler = getKaynak(requestHF.ToArray(), true);

            pg.DataSource = kaynakUrunler;
            if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible) SplashScreenManager.CloseForm();
            // Pivot fields are rebuilt from the row type on every load, then NET_ENVANTER and SEC
            // are placed in their areas.
            IPivodGridAyarlari pivotGridAyar = new PivotGridTanimEnt(pg);
            pivotGridAyar.createFieldsfromType(typeof(RENVAREN_STOK_GUNCEL_C));
            pivotGridAyar.pg.Fields["NET_ENVANTER"].Area = PivotArea.FilterArea;
            pivotGridAyar.pg.Fields["SEC"].Area = PivotArea.FilterArea;
            pivotGridAyar.pg.Fields["SEC"].Area = PivotArea.DataArea;
        }

        /// <summary>
        /// Builds the same per-link LISTE filters as the source side from the target boxes, with no
        /// inventory limit added.
        /// </summary>
        public override void filtreClickHedef(PivotGridControl pg)
        {
            if (SplashScreenManager.Default == null) SplashScreenManager.ShowForm(typeof(WaitForm2));
            List<TableLinkFiltre> requestHF = new List<TableLinkFiltre>();
            int i = 0;
            foreach (var table in hedefHF)
            {
                List<long> secilenItemIds = new List<long>();
                foreach (KeyValuePair<long, String> keyValue in hedefHFClb[table.ID].CheckedItems)
                {
                    secilenItemIds.Add(keyValue.Key);
                }
                TableLinkFiltre p = new TableLinkFiltre();
                p.ID = table.ID;
                p.TABLE_NAME = table.TABLE_NAME; ;
                p.FIELD_NAME = table.FIELD_NAME_HAREKET;
                p.FIELD_NAME_CAP = table.FIELD_NAME_CAP;
                p.FIELD_TYPE = table.FIELD_TYPE;
                p.FIELD_NAME_HAREKET = table.FIELD_NAME_HAREKET;
                p.filtreType = FiltreType.LISTE;
                p.filtreList = secilenItemIds.ToArray();
                requestHF.Add(p);
                i++;
            }
            RENVAREN_DGT_SUBE_S[] subeler = getHedef(requestHF.ToArray());

            // Service rows are copied into view rows that carry a SEC flag. A missing depot ID
            // becomes 0, and dagit would send that 0 as a target depot if the row were selected.
            hedefSubeler = subeler.Select(p => new RENVAREN_DGT_SUBE_VIEW_C()
            {
                ID = p.ID,
                SUBE_ADI = p.SUBE_ADI,
                REGION = p.REGION,
                COMPANY = p.COMPANY,
                STORETYPE = p.STORETYPE,
                SALESCHANNEL = p.SALESCHANNEL,
                SALESCHANNEL_ID = p.SATIS_KANAL_ID,
                COMPANY_ID = p.COMPANY_ID,
                ULKE_KODU = p.ULKE_KODU,
                DEPO_DETAY_ID = p.DEPO_DETAY_ID ?? 0,
                CODE = p.CODE,
                STORE_BRAND_ID = p.STOREBRAND_ID,
                REGION_ID = p.REGION_ID,
                STORETYPE_ID = p.STORETYPE_ID,
                SEC = false
            }).ToArray();

            // Binding replaces the grid's previous target rows along with any SEC marks on them.
            pg.DataSource = hedefSubeler;
            if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible) SplashScreenManager.CloseForm();
            IPivodGridAyarlari pivotGridAyar = new PivotGridTanimEnt(pg);
            pivotGridAyar.createFieldsfromType(typeof(RENVAREN_DGT_SUBE_VIEW_C));
        }

        /// <summary>
        /// Nothing is released here; the list boxes stay in the dictionaries they were stored in.
        /// </summary>
        public override void Dispose()
        {
           
        }
    }
}
