namespace ZalveRel.Moduller.MDagitim.Forms
{
    partial class FrmDagitimPlan
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDagitimPlan));
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.btnFiltre = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.blYil = new DevExpress.XtraBars.BarListItem();
            this.blAy = new DevExpress.XtraBars.BarListItem();
            this.cpLimit = new DevExpress.XtraBars.BarStaticItem();
            this.bbPlan = new DevExpress.XtraBars.BarButtonItem();
            this.cpDst = new DevExpress.XtraBars.BarStaticItem();
            this.bsBos1 = new DevExpress.XtraBars.BarStaticItem();
            this.bsLimit = new DevExpress.XtraBars.BarStaticItem();
            this.bsDst = new DevExpress.XtraBars.BarStaticItem();
            this.bsBos2 = new DevExpress.XtraBars.BarStaticItem();
            this.btnImport = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.blSezon = new DevExpress.XtraBars.BarListItem();
            this.blMarka = new DevExpress.XtraBars.BarListItem();
            this.blGrup = new DevExpress.XtraBars.BarListItem();
            this.btnExcel = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.gv = new DevExpress.XtraPivotGrid.PivotGridControl();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.btnFiltre,
            this.barButtonItem1,
            this.barButtonItem2,
            this.blYil,
            this.blAy,
            this.cpLimit,
            this.bbPlan,
            this.cpDst,
            this.bsBos1,
            this.bsLimit,
            this.bsDst,
            this.bsBos2,
            this.btnImport,
            this.barButtonItem3,
            this.blSezon,
            this.blMarka,
            this.blGrup,
            this.btnExcel});
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.Margin = new System.Windows.Forms.Padding(2);
            this.ribbon.MaxItemId = 32;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbon.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.repositoryItemTextEdit2});
            this.ribbon.Size = new System.Drawing.Size(1261, 143);
            this.ribbon.StatusBar = this.ribbonStatusBar;
            // 
            // btnFiltre
            // 
            this.btnFiltre.Caption = "Filtre";
            this.btnFiltre.Id = 4;
            this.btnFiltre.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnFiltre.ImageOptions.Image")));
            this.btnFiltre.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnFiltre.ImageOptions.LargeImage")));
            this.btnFiltre.Name = "btnFiltre";
            this.btnFiltre.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFiltre_ItemClick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Bölgelere kopyala";
            this.barButtonItem1.Id = 5;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Kapat";
            this.barButtonItem2.Id = 6;
            this.barButtonItem2.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem2.ImageOptions.Image")));
            this.barButtonItem2.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItem2.ImageOptions.LargeImage")));
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            // 
            // blYil
            // 
            this.blYil.Id = 12;
            this.blYil.Name = "blYil";
            // 
            // blAy
            // 
            this.blAy.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.blAy.Id = 13;
            this.blAy.Name = "blAy";
            this.blAy.ListItemClick += new DevExpress.XtraBars.ListItemClickEventHandler(this.blAy_ListItemClick);
            // 
            // cpLimit
            // 
            this.cpLimit.Caption = "Limit:";
            this.cpLimit.Id = 14;
            this.cpLimit.Name = "cpLimit";
            // 
            // bbPlan
            // 
            this.bbPlan.Caption = "Dağıtım Planı Oluştur";
            this.bbPlan.Id = 15;
            this.bbPlan.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbPlan.ImageOptions.Image")));
            this.bbPlan.Name = "bbPlan";
            this.bbPlan.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbPlan_ItemClick);
            // 
            // cpDst
            // 
            this.cpDst.Caption = "Dağıtım:";
            this.cpDst.Id = 16;
            this.cpDst.Name = "cpDst";
            // 
            // bsBos1
            // 
            this.bsBos1.Caption = "   ";
            this.bsBos1.Id = 21;
            this.bsBos1.Name = "bsBos1";
            // 
            // bsLimit
            // 
            this.bsLimit.Id = 22;
            this.bsLimit.Name = "bsLimit";
            // 
            // bsDst
            // 
            this.bsDst.Id = 23;
            this.bsDst.Name = "bsDst";
            // 
            // bsBos2
            // 
            this.bsBos2.Caption = "   ";
            this.bsBos2.Id = 24;
            this.bsBos2.Name = "bsBos2";
            // 
            // btnImport
            // 
            this.btnImport.Caption = "İçe Aktar           ";
            this.btnImport.Id = 25;
            this.btnImport.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnImport.ImageOptions.Image")));
            this.btnImport.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnImport.ImageOptions.LargeImage")));
            this.btnImport.Name = "btnImport";
            this.btnImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnImport_ItemClick);
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "Plan Güncelle";
            this.barButtonItem3.Id = 26;
            this.barButtonItem3.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem3.ImageOptions.Image")));
            this.barButtonItem3.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItem3.ImageOptions.LargeImage")));
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
            // 
            // blSezon
            // 
            this.blSezon.Caption = "barListItem1";
            this.blSezon.Id = 27;
            this.blSezon.Name = "blSezon";
            this.blSezon.ListItemClick += new DevExpress.XtraBars.ListItemClickEventHandler(this.blSezon_ListItemClick);
            // 
            // blMarka
            // 
            this.blMarka.Caption = "barListItem2";
            this.blMarka.Id = 28;
            this.blMarka.Name = "blMarka";
            this.blMarka.ListItemClick += new DevExpress.XtraBars.ListItemClickEventHandler(this.blMarka_ListItemClick);
            // 
            // blGrup
            // 
            this.blGrup.Caption = "barListItem3";
            this.blGrup.Id = 29;
            this.blGrup.Name = "blGrup";
            this.blGrup.ListItemClick += new DevExpress.XtraBars.ListItemClickEventHandler(this.blGrup_ListItemClick);
            // 
            // btnExcel
            // 
            this.btnExcel.Caption = "Excel'e Aktar";
            this.btnExcel.Id = 30;
            this.btnExcel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnExcel.ImageOptions.Image")));
            this.btnExcel.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnExcel.ImageOptions.LargeImage")));
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExcel_ItemClick);
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup3,
            this.ribbonPageGroup2,
            this.ribbonPageGroup1});
            this.ribbonPage1.Name = "ribbonPage1";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.blSezon);
            this.ribbonPageGroup3.ItemLinks.Add(this.blMarka);
            this.ribbonPageGroup3.ItemLinks.Add(this.blGrup);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "Filtreler";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.blYil);
            this.ribbonPageGroup2.ItemLinks.Add(this.blAy);
            this.ribbonPageGroup2.ItemLinks.Add(this.bbPlan);
            this.ribbonPageGroup2.ItemLinks.Add(this.cpLimit);
            this.ribbonPageGroup2.ItemLinks.Add(this.cpDst);
            this.ribbonPageGroup2.ItemLinks.Add(this.bsBos1);
            this.ribbonPageGroup2.ItemLinks.Add(this.bsLimit);
            this.ribbonPageGroup2.ItemLinks.Add(this.bsDst);
            this.ribbonPageGroup2.ItemLinks.Add(this.bsBos2);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Sevk Limit";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.btnFiltre);
            this.ribbonPageGroup1.ItemLinks.Add(this.btnImport);
            this.ribbonPageGroup1.ItemLinks.Add(this.btnExcel);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem3);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem2);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "İşlem";
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // repositoryItemTextEdit2
            // 
            this.repositoryItemTextEdit2.AutoHeight = false;
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 557);
            this.ribbonStatusBar.Margin = new System.Windows.Forms.Padding(2);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1261, 31);
            // 
            // gv
            // 
            this.gv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv.Location = new System.Drawing.Point(0, 143);
            this.gv.Name = "gv";
            this.gv.Size = new System.Drawing.Size(1261, 414);
            this.gv.TabIndex = 10;
            // 
            // popupMenu1
            // 
            this.popupMenu1.ItemLinks.Add(this.barButtonItem1);
            this.popupMenu1.Name = "popupMenu1";
            this.popupMenu1.Ribbon = this.ribbon;
            // 
            // FrmDagitimPlan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1261, 588);
            this.Controls.Add(this.gv);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FrmDagitimPlan";
            this.Ribbon = this.ribbon;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "DagitimPlan";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraPivotGrid.PivotGridControl gv;
        private DevExpress.XtraBars.BarButtonItem btnFiltre;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraBars.BarListItem blYil;
        private DevExpress.XtraBars.BarListItem blAy;
        private DevExpress.XtraBars.BarStaticItem cpLimit;
        private DevExpress.XtraBars.BarButtonItem bbPlan;
        private DevExpress.XtraBars.BarStaticItem cpDst;
        private DevExpress.XtraBars.BarStaticItem bsBos1;
        private DevExpress.XtraBars.BarStaticItem bsLimit;
        private DevExpress.XtraBars.BarStaticItem bsDst;
        private DevExpress.XtraBars.BarStaticItem bsBos2;
        private DevExpress.XtraBars.BarButtonItem btnImport;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarListItem blSezon;
        private DevExpress.XtraBars.BarListItem blMarka;
        private DevExpress.XtraBars.BarListItem blGrup;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.BarButtonItem btnExcel;
    }
}
