using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CalmeVel.EltevanServiceReferenceCL;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraPivotGrid;
using ZalveRel.Moduller.Genel;
using ZalveRel.Moduller.Giris;
using ZalveRel.Moduller.MDagitim.MVC.Controller;
using ZalveRel.Moduller.MDagitim.MVC.Model;
using ZalveRel.Moduller.MDagitim.MVC.View.DstPivodGrid;

namespace ZalveRel.Moduller.MDagitim.MVC.View
{
    // The distribution screen's window: the ribbon with its actions, the distribution (panelDagitim)
    // and its source products (panelKaynak) side by side, and the captions of the cell in focus. The
    // distribution is shown as a pivot for the projects whose ERP send reads one (RENRIREX, BR), else
    // in a grid.
    public partial class FrmDagitim
    {
        private IContainer components = null;
        private Kullanici kullanici;
        private string prj;
        // Sends a RENRIREX distribution to the SAP transfer-order service instead of the order service
        // (setting erpTest).
        private bool test;
        public DagitimController _controller;
        private DagitimGridBase dagitimGrid;
        private DagitimTipi secilenDt = DagitimTipi.DIREKT_IHTIYAC;
        private List<PivotGridField> pfList = new List<PivotGridField>();
        private FrmAraBul frmAraBul = new FrmAraBul();
        private List<Dagitim> dagitimlar = new List<Dagitim>();

        public Panel panelDagitim = new Panel { Dock = DockStyle.Fill };
        public Panel panelKaynak = new Panel { Dock = DockStyle.Fill };
        private SplitContainerControl splitContainerControl1 = new SplitContainerControl { Dock = DockStyle.Fill };
        private BarButtonItem btnTeni, btDgtAktar, btnSiparisAktar, btnBirlestirme, btnClose, btnKaydet, btnDelete;
        private BarCheckItem btnTipIhtiyac, btnTipPerformans, btnTipSiparis;
        private BarButtonItem btnErpDagitimEmriGonder, btnTestAx, btnDepoGuncelle;
        private BarCheckItem btnDagitimOzeti, barCheckItemSatırSil;
        private BarButtonItem btnSSil, barButtonItem1, btnBugunYapilanDagitimlar, btnSiparis, btnKapasite, btnOptionDetayGiris;
        private BarStaticItem lbKaynakDepo = new BarStaticItem(), lbHedefDepo = new BarStaticItem(), lburunBilgileri = new BarStaticItem();

        public FrmDagitim()
        {
            kullanici = Kullanici.Instance;
            prj = kullanici.Servisler.getDagitimClient().getProject();
            test = System.Configuration.ConfigurationManager.AppSettings["erpTest"] == "true";
            InitializeComponent();
            _controller = new DagitimController(this);
            if (prj == "RENRIREX" || prj == "BR")
                dagitimGrid = new DagitimPivotGridControl(this);
            else
                dagitimGrid = new DagitimGridControl(this);
        }

        private void InitializeComponent()
        {
            components = new Container();
            Text = "Dağıtım";
            Size = new System.Drawing.Size(1200, 750);

            RibbonPageGroup grpYeni = new RibbonPageGroup();
            btnTipIhtiyac = tip(grpYeni, "Tip: İhtiyaç Hesabına Göre (MA)", DagitimTipi.DIREKT_IHTIYAC);
            btnTipPerformans = tip(grpYeni, "Tip: Performansa Göre Toparlama", DagitimTipi.TOPLAMAP);
            btnTipSiparis = tip(grpYeni, "Tip: Siparişe Göre", DagitimTipi.ENVANTERDEN);
            btnTipIhtiyac.Checked = true;
            btnTeni = buton(grpYeni, "Yeni", btnTeni_ItemClick);
            RibbonPageGroup grpAktar = new RibbonPageGroup();
            btDgtAktar = buton(grpAktar, "Dağıtım Aktar", btDgtAktar_ItemClick);
            btnSiparisAktar = buton(grpAktar, "Sipariş Aktar", btnSiparisAktar_ItemClick);
            btnBirlestirme = buton(grpAktar, "Birleştirme", btnBirlestirme_ItemClick);
            btnClose = buton(grpAktar, "Kapat", btnClose_ItemClick);
            btnKaydet = new BarButtonItem { Caption = "Kaydet" };
            btnDelete = new BarButtonItem { Caption = "Sil" };

            RibbonPageGroup grpErp = new RibbonPageGroup();
            btnErpDagitimEmriGonder = buton(grpErp, "ERP Dağıtım Emri Gönder", btnErpDagitimEmriGonder_ItemClick);
            btnTestAx = buton(grpErp, "ERP Test", btnTestAx_ItemClick);
            btnDepoGuncelle = buton(grpErp, "WMS Depo Güncelle", btnDepoGuncelle_ItemClick_1);

            RibbonPageGroup grpGorunum = new RibbonPageGroup();
            btnDagitimOzeti = new BarCheckItem { Caption = "Dağıtım Özeti", Checked = true };
            btnDagitimOzeti.CheckedChanged += btnDagitimOzeti_CheckedChanged;
            grpGorunum.ItemLinks.Add(btnDagitimOzeti);
            barCheckItemSatırSil = new BarCheckItem { Caption = "Silme Modu" };
            barCheckItemSatırSil.CheckedChanged += barCheckItemSatırSil_CheckedChanged;
            grpGorunum.ItemLinks.Add(barCheckItemSatırSil);
            btnSSil = buton(grpGorunum, "Seçilen Satırları Sil", btnSSil_ItemClick);
            btnSSil.Enabled = false;
            barButtonItem1 = buton(grpGorunum, "İptal Listesi", barButtonItem1_ItemClick_1);
            RibbonPageGroup grpRapor = new RibbonPageGroup();
            btnBugunYapilanDagitimlar = buton(grpRapor, "Bugün Yapılan Dağıtımlar", btnBugunYapilanDagitimlar_ItemClick);
            btnSiparis = buton(grpRapor, "Siparişler", btnSiparis_ItemClick);
            btnKapasite = buton(grpRapor, "Kapasite", btnKapasite_ItemClick);
            btnOptionDetayGiris = buton(grpRapor, "Option Detay Giriş", btnOptionDetayGiris_ItemClick);

            RibbonControl ribbon = new RibbonControl();
            ribbon.Pages.Add(sayfa("Dağıtım", grpYeni, grpAktar));
            ribbon.Pages.Add(sayfa("Entegrasyon", grpErp));
            ribbon.Pages.Add(sayfa("Görünüm", grpGorunum, grpRapor));

            StatusStrip durum = new StatusStrip();
            durum.Items.Add(lbKaynakDepo);
            durum.Items.Add(lbHedefDepo);
            durum.Items.Add(lburunBilgileri);

            splitContainerControl1.Panel1.Controls.Add(panelDagitim);
            splitContainerControl1.Panel2.Controls.Add(panelKaynak);
            splitContainerControl1.SplitterDistance = 800;
            Controls.Add(splitContainerControl1);
            Controls.Add(durum);
            Controls.Add(ribbon);
            Load += FrmDagitim_Load;
        }

        private static BarButtonItem buton(RibbonPageGroup grp, string caption, ItemClickEventHandler tikla)
        {
            BarButtonItem item = new BarButtonItem { Caption = caption };
            item.ItemClick += tikla;
            grp.ItemLinks.Add(item);
            return item;
        }

        // A type check item: checking it makes its type the one a new distribution is made with.
        private BarCheckItem tip(RibbonPageGroup grp, string caption, DagitimTipi dt)
        {
            BarCheckItem item = new BarCheckItem { Caption = caption };
            item.CheckedChanged += (s, e) =>
            {
                if (!item.Checked) return;
                secilenDt = dt;
                foreach (BarCheckItem diger in new[] { btnTipIhtiyac, btnTipPerformans, btnTipSiparis })
                    if (diger != null && diger != item) diger.Checked = false;
            };
            grp.ItemLinks.Add(item);
            return item;
        }

        private static RibbonPage sayfa(string baslik, params RibbonPageGroup[] gruplar)
        {
            RibbonPage page = new RibbonPage { Text = baslik };
            foreach (RibbonPageGroup g in gruplar)
                page.Groups.Add(g);
            return page;
        }

        /// <summary>
        /// Shows the distribution with this id: its lines, its source products and its header in the
        /// title. It is saved already, so it can be sent to the ERP.
        /// </summary>
        public void loadDagitim(long id)
        {
            _controller.loadDagitim(id);
            dagitimlar = _controller._model1.getDagitimlar();
            dagitimGrid.BindToDataGrids();
            btnKaydet.Enabled = false;
            Text = "Dagitim :  " + id + " : " + typeof(DagitimTipi).GetEnumName((DagitimTipi)_controller._model1.getBaslik().DAGITIM_TIPI);
        }

        private void dagitim_onchangeDagitimComplate(int dagitimId)
        {
            loadDagitim(dagitimId);
        }
    }
}
