/*
 * Loads product-to-store restriction records for the signed-in user's company from the
 * distribution service into a DevExpress pivot grid, where the FORBIDDEN flag is a checkbox data
 * field. Each cell's summary collapses its underlying rows into true, false or an empty string for
 * a mix. Clicking or editing such a cell flips every underlying row and appends one change record
 * per row to a shared pending list. Save sends that list to the service and empties it, cancel
 * only empties it, and a reload through fillBinding also empties it. Ribbon buttons also import a
 * workbook through Excel Interop and export all loaded rows to an xlsx file.
 */
using ZalveRel.Global;
using ZalveRel.Moduller.Giris;
using ZalveRel.Moduller.Tanimlar.GenelTanimFormu;
using CalmeVel;
using EltevanServiceReferenceCL = CalmeVel.EltevanServiceReferenceCL;
using CalmeVel.EltevanServiceReferenceCL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using DevExpress.XtraEditors.Repository;
using Bases.Libs;
using Application = Microsoft.Office.Interop.Excel.Application;
using ClientRepository;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;

namespace ZalveRel.Moduller.MDagitim.Forms
{
    public partial class FrmUrunMagazaKisit : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Enum details and the store list are fetched in the constructor; none of these three
        /// arrays is read again by the code here.
        /// </summary>
        private EltevanServiceReferenceCL.ENUM_DETAIL[] ptArray;
        private EltevanServiceReferenceCL.ENUM_DETAIL[] gnArray;
        private EltevanServiceReferenceCL.RENVAREN_SUBE_S[] sbArray;
        /// <summary>
        /// Rows last loaded by fillBinding; this array is what the pivot grid is bound to and what
        /// the export reads back from its DataSource.
        /// </summary>
        private EltevanServiceReferenceCL.STRMTR_COM_S[] gvData;
        /// <summary>
        /// Record handed to the edit form by insert or updateButton, or the current row checked by
        /// delete.
        /// </summary>
        EltevanServiceReferenceCL.STRMTR_COM_S item;

        FrmEditInsertForm frm;
        FrmFilterForm frmF;
        Kullanici kullanici = Kullanici.Instance;

        /// <summary>
        /// Pending changes: one record per underlying row each time a FORBIDDEN cell is toggled.
        /// Toggling the same cell twice appends both records, and they are sent in this order.
        /// fillBinding, save and cancel clear the list.
        /// </summary>
        List<EltevanServiceReferenceCL.STRMTR_COM_S> degisiklikler = new List<EltevanServiceReferenceCL.STRMTR_COM_S>();
        /// <summary>
        /// Two-state check editor for the FORBIDDEN field. Grayed is disabled, so a mixed summary
        /// cell still shows as an ordinary box.
        /// </summary>
        RepositoryItemCheckEdit ri1 = new RepositoryItemCheckEdit();

        /// <summary>
        /// lookUp2 is rebuilt by fillLookUps each time vGridFColSettings runs; lookUp1 is only read
        /// there.
        /// </summary>
        private RepositoryItemLookUpEdit lookUp1;
        private RepositoryItemLookUpEdit lookUp2;
        long store;

        /// <summary>
        /// Set by insert and updateButton; vGridColSettings acts only when it is INSERT or EDIT.
        /// </summary>
        private Islem mode;

        private Islem Mode
        {
            get { return mode; }
            set { mode = value; }
        }
        /// <summary>
        /// Project code read from the service once, in the constructor; fillBinding uses it to
        /// choose between its two pivot layouts.
        /// </summary>
        string prj = "";
        public ClientRepository.Secim secim = ClientRepository.Secim.çok;
        public FrmUrunMagazaKisit()
        {
            InitializeComponent();

            // Read before fillBinding runs below, because the layout it picks depends on this
            // value.
            prj = kullanici.Servisler.getDagitimClient().getProject();

            ri1.ValueChecked = true;
            ri1.ValueUnchecked = false;
            ri1.ValueGrayed = false;
            ri1.AllowGrayed = false;
            // The editor is registered with the grid here, and fillBinding then attaches it to the
            // FORBIDDEN field.
            gv.RepositoryItems.Add(ri1);


            gv.OptionsSelection.MultiSelect = true;

            gv.EditValueChanged += gv_EditValueChanged;

            // A wait form is shown only if none is open yet, and it is closed at the end of the
            // constructor.
            if (SplashScreenManager.Default == null)
                SplashScreenManager.ShowForm(typeof(Bases.Libs.WaitForm2), true, true);

            ptArray = kullanici.Servisler.getDagitimClient().getEnumDetail("PRODUCTTYPE");
            gnArray = kullanici.Servisler.getDagitimClient().getEnumDetail("GENDER");
            sbArray = kullanici.Servisler.getGenelClient().getStoreList();

           

            // fillBinding replaces this binding right away with the loaded array.
            gv.DataSource = bs;
            fillBinding();

            // Removing each handler before adding it keeps at most one subscription per handler.
            gv.CustomSummary -= Gv_CustomSummary;
            gv.CellClick -= Gv_CellClick;
            gv.ShownEditor -= Gv_ShownEditor;


            gv.CustomSummary += Gv_CustomSummary;
            gv.CellClick += Gv_CellClick;
            gv.ShownEditor += Gv_ShownEditor;

            this.gv.RefreshData();

            if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                SplashScreenManager.CloseForm();

        }

        /// <summary>
        /// Runs whenever a cell editor opens; it hooks click and key handlers onto check editors
        /// only.
        /// </summary>
        private void Gv_ShownEditor(object sender, PivotCellEditEventArgs e)
        {          
            if (gv.ActiveEditor is CheckEdit)
            {
                // Unhooking first stops the handlers from piling up when the same editor instance
                // is shown again.
                gv.ActiveEditor.KeyDown -= ActiveEditor_KeyDown;
                gv.ActiveEditor.Click -= ActiveEditor_Click;

                gv.ActiveEditor.KeyDown += ActiveEditor_KeyDown;
                gv.ActiveEditor.Click += ActiveEditor_Click;
            }
        }
        /// <summary>
        /// Closes the check editor after a single click instead of leaving it open.
        /// </summary>
        private void ActiveEditor_Click(object sender, EventArgs e)
        {           
            if (gv.ActiveEditor is CheckEdit)
            {
                gv.CloseEditor();
            }
        }

        /// <summary>
        /// Space flips the box and then closes the editor, the keyboard counterpart of the click
        /// handler above.
        /// </summary>
        private void ActiveEditor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space && gv.ActiveEditor is DevExpress.XtraEditors.CheckEdit)
            {
                CheckEdit c = (CheckEdit)gv.ActiveEditor;
                c.Toggle();                
                gv.CloseEditor();
            }
        }

        /// <summary>
        /// Both save and cancel are enabled on any cell click, even one that changes nothing.
        /// </summary>
        private void Gv_CellClick(object sender, PivotCellEventArgs e)
        {
            if (!btnKaydet.Enabled) btnKaydet.Enabled = true;
            if (!btnIptal.Enabled) btnIptal.Enabled = true;

            // Handles a data cell at row-value level. Every underlying row in the drill-down gets
            // the new FORBIDDEN value, and its key fields are copied into a change record.
            if (e.DataField.FieldEdit is DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit && e.RowValueType == PivotGridValueType.Value)
            {
                // The drill-down source holds the data rows behind the clicked cell, so one click
                // can change many rows.
                PivotDrillDownDataSource ds = e.CreateDrillDownDataSource();
                // The new value is the inverse of what the cell shows. For example, a cell showing
                // true over three forbidden rows sets all three to false. A mixed cell ("") sets
                // all its rows to true, as the grand-total branch below does.
                bool val = Equals(e.Value, "") || !Convert.ToBoolean(e.Value);
                for (int i = 0; i < ds.RowCount; i++)
                {                    
                    ds.SetValue(i, e.DataField, val);
                    // Only the identifying fields and the new flag are copied; the other
                    // properties of the change record stay at their defaults.
                    EltevanServiceReferenceCL.STRMTR_COM_S mdl = new EltevanServiceReferenceCL.STRMTR_COM_S();
                    mdl.SEASON_ID = (long)ds.GetValue(i, "SEASON_ID");
                    mdl.ID = (long)ds.GetValue(i, "ID");
                    mdl.DST_ID = (int)ds.GetValue(i, "DST_ID");
                    mdl.OPTION_ID = (long)ds.GetValue(i, "OPTION_ID");
                    mdl.WH_ID = (long)ds.GetValue(i, "WH_ID");
                    mdl.REC_DATE = (DateTime)ds.GetValue(i, "REC_DATE");
                    mdl.FORBIDDEN = val;
                    degisiklikler.Add(mdl);
                }
            }

            // Handles a total or grand-total row cell in the grand-total column, so one click sets
            // FORBIDDEN for every row under that total.
            if (e.DataField.FieldEdit is DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit && (e.RowValueType == PivotGridValueType.Total || e.RowValueType == PivotGridValueType.GrandTotal) && e.ColumnValueType == PivotGridValueType.GrandTotal)
            {

                PivotDrillDownDataSource ds = e.CreateDrillDownDataSource();
                bool val;
                // Same rule as above: a mixed cell becomes true, and a uniform cell flips to the
                // opposite value.
                if (e.Value == "") val = true;
                else val = !Convert.ToBoolean(e.Value);
                for (int i = 0; i < ds.RowCount; i++)
                {
                    ds.SetValue(i, e.DataField, val);
                    EltevanServiceReferenceCL.STRMTR_COM_S mdl = new EltevanServiceReferenceCL.STRMTR_COM_S();                    
                    mdl.ID = (long)ds.GetValue(i, "ID");
                    mdl.DST_ID = (int)ds.GetValue(i, "DST_ID");
                    mdl.OPTION_ID = (long)ds.GetValue(i, "OPTION_ID");
                    mdl.WH_ID = (long)ds.GetValue(i, "WH_ID");
                    mdl.REC_DATE = (DateTime)ds.GetValue(i, "REC_DATE");
                    mdl.FORBIDDEN = val;
                    degisiklikler.Add(mdl);
                }
            }
        }

        /// <summary>
        /// Custom summary for FORBIDDEN: counts forbidden rows in the cell. With 3 rows and 3
        /// forbidden it gives true, with 0 forbidden false, with 2 forbidden "". An empty
        /// drill-down gives true, because 0 equals the row count and that test comes first.
        /// </summary>
        private void Gv_CustomSummary(object sender, PivotGridCustomSummaryEventArgs e)
        {
            // The cast to bool needs every row's FORBIDDEN to be a non-null bool.
            int cnt = e.CreateDrillDownDataSource().Cast<PivotDrillDownDataRow>().Where(r => (bool)r["FORBIDDEN"]).Count();
            if (cnt == e.CreateDrillDownDataSource().RowCount)
                e.CustomValue = true;
            else if (cnt == 0)
                e.CustomValue = false;
            else
                e.CustomValue = "";
        }

        /// <summary>
        /// Builds the store lookup used for the warehouse row of the vertical grid. It shows CODE
        /// and stores DEFAULT_WH_ID.
        /// </summary>
        private void fillLookUps()
        {
            
            lookUp2 = new RepositoryItemLookUpEdit();

            // The store list is fetched again here, so the lookup holds current data rather than
            // the array loaded in the constructor.
            sbArray = kullanici.Servisler.getGenelClient().getStoreList();

            lookUp2.DataSource = sbArray;
            lookUp2.DisplayMember = "CODE";
            lookUp2.ValueMember = "DEFAULT_WH_ID";
            lookUp2.PopulateColumns();
            // Hides the columns at positions 2 through 6 that PopulateColumns created, leaving the
            // first two visible. The store type needs at least seven properties or this indexing
            // fails.
            for (int i = 2; i < 7; i++)
            {
                lookUp2.Columns[i].Visible = false;
            }
        }

        /// <summary>
        /// Reloads every row for the user's company, rebuilds the pivot fields from the data's
        /// properties, disables save and cancel and empties the pending list, as cancel does. Any
        /// failure in the layout below is shown in a
        /// message box, and the fields after the failing line keep their defaults.
        /// </summary>
        public void fillBinding()
        {
            try
            {
                gvData = kullanici.Servisler.getDagitimClient().getStrMtrCom(kullanici.companyid);

                gv.DataSource = gvData;

                // RetrieveFields creates one pivot field per property of the bound rows, which is
                // what the lookups by property name below depend on. A name that has no matching
                // property throws and ends in the catch.
                gv.RetrieveFields();
                if (btnKaydet.Enabled) btnKaydet.Enabled = false;
                if (btnIptal.Enabled) btnIptal.Enabled = false;
                degisiklikler.Clear();

                // For this project the store attributes form the row area and the product
                // attributes form the column area. In the other layout, store name is a column and
                // most product attributes become filters.
                if (prj == "ARF")
                {

                    gv.Fields["SEASON_NAME"].Area = PivotArea.ColumnArea;
                    gv.Fields["SEASON_NAME"].Caption = "SEZON";
                    gv.Fields["BRAND_NAME"].Area = PivotArea.ColumnArea;
                    gv.Fields["BRAND_NAME"].Caption = "MARKA";
                    gv.Fields["MATERIAL_GROUP2"].Area = PivotArea.ColumnArea;
                    gv.Fields["MATERIAL_GROUP2"].Caption = "CİNSİYET";
                    gv.Fields["MATERIAL_GROUP1"].Area = PivotArea.ColumnArea;
                    gv.Fields["MATERIAL_GROUP1"].Caption = "GRUP";
                    gv.Fields["OPTION_NAME"].Area = PivotArea.ColumnArea;
                    gv.Fields["OPTION_NAME"].Caption = "OPTION";
                    gv.Fields["INFO1"].Area = PivotArea.ColumnArea;
                    gv.Fields["INFO1"].Caption = "SATIŞ KANALI";

                    gv.Fields["STORE_NAME"].Area = PivotArea.FilterArea;
                    gv.Fields["STORE_NAME"].Caption = "MAGAZA";
                    gv.Fields["STORE_NAME"].Width = 200;

                    gv.Fields["STOREBRAND"].Area = PivotArea.RowArea;
                    gv.Fields["STOREBRAND"].Caption = "STORE_BRAND";
                    gv.Fields["STOREBRAND"].Width = 100;
                    gv.Fields["STORETYPE"].Area = PivotArea.RowArea;
                    gv.Fields["STORETYPE"].Caption = "STORE_TYPE";
                    gv.Fields["STORETYPE"].Width = 100;
                    gv.Fields["STORE_CODE"].Area = PivotArea.RowArea;
                    gv.Fields["STORE_CODE"].Caption = "STORE CODE";
                    gv.Fields["STORE_CODE"].Width = 200;
                    gv.Fields["STOREFNAME"].Area = PivotArea.RowArea;
                    gv.Fields["STOREFNAME"].Caption = "FINANCIAL NAME";
                    gv.Fields["STOREFNAME"].Width = 200;

                    gv.Fields["FORBIDDEN"].Area = PivotArea.DataArea;
                    gv.Fields["FORBIDDEN"].Caption = "YASAKLI";

                    gv.Fields["STYLE_NAME"].Area = PivotArea.FilterArea;
                    gv.Fields["STYLE_NAME"].Caption = "MODEL";
                    gv.Fields["COLOR_NAME"].Area = PivotArea.FilterArea;
                    gv.Fields["COLOR_NAME"].Caption = "RENK";
                    gv.Fields["REC_DATE"].Area = PivotArea.FilterArea;
                    gv.Fields["REC_DATE"].Caption = "KAYIT TARİHİ";

                    // Key and id fields stay hidden, but the click handler still reads them from
                    // each drill-down row.
                    gv.Fields["COLOR_ID"].Visible = false;
                    gv.Fields["COMPANY_ID"].Visible = false;
                    gv.Fields["DST_ID"].Visible = false;
                    gv.Fields["FORB"].Visible = false;
                    gv.Fields["ID"].Visible = false;
                    gv.Fields["OPTION_ID"].Visible = false;
                    gv.Fields["SEASON_ID"].Visible = false;
                    gv.Fields["STYLE_ID"].Visible = false;
                    gv.Fields["WH_ID"].Visible = false;

                }
                else
                {
                    gv.Fields["SEASON_NAME"].Area = PivotArea.ColumnArea;
                    gv.Fields["SEASON_NAME"].Caption = "SEZON";
                    gv.Fields["COMPANY"].Area = PivotArea.ColumnArea;
                    gv.Fields["COMPANY"].Caption = "MARKA";
                    gv.Fields["OPTION_NAME"].Area = PivotArea.ColumnArea;
                    gv.Fields["OPTION_NAME"].Caption = "OPTION";

                    gv.Fields["STORE_NAME"].Area = PivotArea.ColumnArea;
                    gv.Fields["STORE_NAME"].Caption = "MAGAZA";
                    gv.Fields["STORE_NAME"].Width = 200;

                    gv.Fields["FORBIDDEN"].Area = PivotArea.DataArea;
                    gv.Fields["FORBIDDEN"].Caption = "YASAKLI";

                    gv.Fields["MATERIAL_GROUP1"].Area = PivotArea.FilterArea;
                    gv.Fields["MATERIAL_GROUP1"].Caption = "GRUP";
                    gv.Fields["MATERIAL_GROUP2"].Area = PivotArea.FilterArea;
                    gv.Fields["MATERIAL_GROUP2"].Caption = "CİNSİYET";
                    gv.Fields["STYLE_NAME"].Area = PivotArea.FilterArea;
                    gv.Fields["STYLE_NAME"].Caption = "MODEL";
                    gv.Fields["COLOR_NAME"].Area = PivotArea.FilterArea;
                    gv.Fields["COLOR_NAME"].Caption = "RENK";
                    gv.Fields["REC_DATE"].Area = PivotArea.FilterArea;
                    gv.Fields["REC_DATE"].Caption = "KAYIT TARİHİ";

                    gv.Fields["COLOR_ID"].Visible = false;
                    gv.Fields["COMPANY_ID"].Visible = false;
                    gv.Fields["DST_ID"].Visible = false;
                    gv.Fields["FORB"].Visible = false;
                    gv.Fields["ID"].Visible = false;
                    gv.Fields["OPTION_ID"].Visible = false;
                    gv.Fields["SEASON_ID"].Visible = false;
                    gv.Fields["STYLE_ID"].Visible = false;
                    gv.Fields["WH_ID"].Visible = false;
                }
                // These settings come after both branches, so FORBIDDEN gets the check editor and
                // Gv_CustomSummary in either layout.
                gv.Fields["FORBIDDEN"].FieldEdit = ri1;
                gv.Fields["FORBIDDEN"].SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Custom;
               



                // Clears every total, then turns row grand totals back on.
                gv.OptionsView.HideAllTotals();
                gv.OptionsView.ShowRowGrandTotals = true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "HATA", MessageBoxButtons.OK);               
            }
        }

        /// <summary>
        /// Runs when an editor's value changes. It writes the value into every underlying row and
        /// records one change per row.
        /// </summary>
        private void gv_EditValueChanged(object sender, DevExpress.XtraPivotGrid.EditValueChangedEventArgs e)
        {
            if (!btnKaydet.Enabled) btnKaydet.Enabled = true;
            if (!btnIptal.Enabled) btnIptal.Enabled = true;
            // Convert.ToByte turns true into 1 and false into 0, which is what ChangeCellValue
            // expects.
            ChangeCellValue(e, Convert.ToByte(e.Editor.EditValue));

            PivotDrillDownDataSource ds = e.CreateDrillDownDataSource();

            for (int i = 0; i < ds.RowCount; i++)
            {
                EltevanServiceReferenceCL.STRMTR_COM_S mdl = new EltevanServiceReferenceCL.STRMTR_COM_S();
                mdl.ID = (long)ds.GetValue(i, "ID");
                // These records carry only ID and the flag, unlike the ones made in Gv_CellClick.
                mdl.FORBIDDEN = (bool)e.Editor.EditValue;
                degisiklikler.Add(mdl);
            }
        }

        /// <summary>
        /// Writes the flag into each drill-down row: 0 gives false and 1 gives true. Any other byte
        /// leaves the rows as they are.
        /// </summary>
        private void ChangeCellValue(DevExpress.XtraPivotGrid.EditValueChangedEventArgs e, byte newValue)
        {
            PivotDrillDownDataSource ds = e.CreateDrillDownDataSource();

            for (int i = 0; i < ds.RowCount; i++)
            {
                if (newValue == 0)
                    ds[i][e.DataField] = false;
                else if (newValue == 1)
                    ds[i][e.DataField] = true;
            }
        }

        public void delete()
        {
            item = null;
            // A position of -1 means the binding source has no current row, so there is nothing to
            // confirm.
            if (bs.Position != -1)
                item = (EltevanServiceReferenceCL.STRMTR_COM_S)bs.Current;
            else
                return;

            DialogResult dialogResult = MessageBox.Show("'" + item.ID.ToString() + " kaydını silmek istediğinizden emin misiniz ?", "Sil", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (dialogResult == DialogResult.Yes)
            {
                try
                {
                    MessageBox.Show("Urun Sezon silme metodu henüz yazılmadı.");
                    fillBinding();

                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message, "HATA !", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Opens the modal edit form on a new empty record in insert mode. Control returns only
        /// after that form closes.
        /// </summary>
        public void insert()
        {
            Mode = Islem.INSERT;

            frm = new FrmEditInsertForm(Mode, getFormCaption());

            item = new EltevanServiceReferenceCL.STRMTR_COM_S();

            frm.bindingSource1.DataSource = item;

            frm.FormClosing += frm_FormClosing;
            // vGridColSettings runs now and again when the form is shown, since it does nothing
            // while the grid has no rows yet.
            frm.Shown += frm_Shown;
            vGridColSettings(frm.vGridControl1);
            frm.ShowDialog();
        }



        /// <summary>
        /// Same as insert, but edits the binding source's current record in place in edit mode.
        /// </summary>
        public void updateButton()
        {
            Mode = Islem.EDIT;

            frm = new FrmEditInsertForm(Mode, getFormCaption());

            item = (EltevanServiceReferenceCL.STRMTR_COM_S)bs.Current;


            frm.bindingSource1.DataSource = item;

            frm.FormClosing += frm_FormClosing;
            frm.Shown += frm_Shown;
            vGridColSettings(frm.vGridControl1);
            frm.ShowDialog();
        }

        /// <summary>
        /// Takes the form from the sender and applies the row settings once its vertical grid is
        /// populated.
        /// </summary>
        private void frm_Shown(object sender, System.EventArgs e)
        {
            frm = sender as FrmEditInsertForm;
            vGridColSettings(frm.vGridControl1);
        }

        void frm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Reloads through fillBinding, which also drops any pending changes.
        /// </summary>
        public void refresh()
        {
            fillBinding();
        }

        public void gridColSettings()
        {
            try
            {

            }
            catch (Exception ex)
            {
                MessageBox.Show("Alan tanımları hatalı" + ex.Message);
            }
        }

        public void destroy()
        {

        }

        /// <summary>
        /// Caption passed to the edit form for both insert and edit.
        /// </summary>
        public string getFormCaption()
        {
            return " ÜRÜN MAĞAZA KISIT TANIM";
        }

        /// <summary>
        /// In insert or edit mode, fits the columns and makes the ID row read-only and first. Row
        /// "rowID" must exist once the grid has rows.
        /// </summary>
        public void vGridColSettings(DevExpress.XtraVerticalGrid.VGridControl grid)
        {
            if ((Mode == Islem.INSERT || Mode == Islem.EDIT))
            {
                if (grid.Rows.Count != 0)
                {
                    grid.BestFit();

                    grid.Rows["rowID"].Properties.ReadOnly = true;
                    grid.Rows["rowID"].Index = 0;
                }
            }
        }

        /// <summary>
        /// Arranges the edit grid: option, warehouse and flag rows move to the top with their own
        /// captions, and the next eighteen rows are hidden.
        /// </summary>
        public void vGridFColSettings(DevExpress.XtraVerticalGrid.VGridControl grid)
        {
            if (grid.Rows.Count != 0)
            {
                grid.BestFit();

                // Rebuilt on every call, so the warehouse editor always reflects the current store
                // list.
                fillLookUps();

                grid.Rows["rowOPTION_ID"].Properties.ReadOnly = false;
                grid.Rows["rowOPTION_ID"].Index = 0;
                grid.Rows["rowOPTION_ID"].Properties.RowEdit = lookUp1;
                grid.Rows["rowOPTION_ID"].Properties.Caption = "OPTION";

                grid.Rows["rowWH_ID"].Properties.ReadOnly = false;
                grid.Rows["rowWH_ID"].Index = 1;
                grid.Rows["rowWH_ID"].Properties.RowEdit = lookUp2;
                grid.Rows["rowWH_ID"].Properties.Caption = "MAĞAZA";

                grid.Rows["rowFORBIDDEN"].Properties.ReadOnly = true;
                grid.Rows["rowFORBIDDEN"].Index = 2;
                grid.Rows["rowFORBIDDEN"].Properties.Caption = "YASAKLI";

                // Setting Index moves rows in the collection, so the three rows placed above sit
                // at positions 0 to 2 and stay visible. The grid needs at least 21 rows for this
                // loop.
                for (int i = 3; i < 21; i++)
                {
                    grid.Rows[i].Visible = false;
                }
            }
        }


        /// <summary>
        /// Closes the form.
        /// </summary>
        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Imports the chosen workbook through a hidden Excel instance. The used cells of the first
        /// sheet go to the service, and the lines it returns are shown before the data is reloaded.
        /// </summary>
        private void btnImport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {            
            OpenFileDialog openFDialog = new OpenFileDialog();
            DialogResult result = openFDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                if (SplashScreenManager.Default == null)
                    SplashScreenManager.ShowForm(typeof(Bases.Libs.WaitForm2), true, true);
                Application xlsApp = new Application();
                Workbooks wrkBooks = xlsApp.Workbooks;
                Microsoft.Office.Interop.Excel.Range RngExcel = null;
                Microsoft.Office.Interop.Excel.Workbook wrkBook = null;
                Microsoft.Office.Interop.Excel.Worksheet wrkSheet = null;
                try
                {
                    // Turning off visibility, screen updates and alerts keeps Excel from showing
                    // windows or prompts while the file is read.
                    xlsApp.Visible = false;
                    xlsApp.ScreenUpdating = false;
                    xlsApp.DisplayAlerts = false;

                    wrkBook = wrkBooks.Open(openFDialog.FileName);
                    // Interop collections are 1-based, so index 1 is the first worksheet.
                    wrkSheet = wrkBook.Worksheets[1];

                    RngExcel = ((Microsoft.Office.Interop.Excel._Worksheet)wrkSheet).get_Range("A1", "A1");

                    RngExcel = RngExcel.End[Microsoft.Office.Interop.Excel.XlDirection.xlToRight];
                    RngExcel = RngExcel.End[Microsoft.Office.Interop.Excel.XlDirection.xlDown];
                    string lastCell = RngExcel.Address[false, false];

                    // The last cell Excel considers used. Combined with A1 it gives the full block
                    // to read, header row included.
                    Microsoft.Office.Interop.Excel.Range RngExcelLast = wrkSheet.Cells.SpecialCells(Microsoft.Office.Interop.Excel.XlCellType.xlCellTypeLastCell);

                    RngExcel = ((Microsoft.Office.Interop.Excel._Worksheet)wrkSheet).get_Range("A1", RngExcelLast);                    
                    // Interop returns a 1-based two-dimensional array of cell values, which
                    // ToJaggedArray turns into row arrays for the service call.
                    object[,] valueArray = (object[,])RngExcel.get_Value(Microsoft.Office.Interop.Excel.XlRangeValueDataType.xlRangeValueDefault);

                    Funcs funcs = new Funcs();
                    var satirlar = funcs.ToJaggedArray(valueArray);

                    // The user ID goes along with the rows; the returned strings are error lines
                    // and are shown as they are.
                    var hatalar = kullanici.Servisler.getDagitimClient().importStrMtrCom(satirlar, kullanici.KullaniciID);

                    FrmImport f = new FrmImport();
                    f.memoHata.Lines = hatalar;
                    f.ShowDialog();
                    // Reloading also clears any pending changes and disables save and cancel.
                    fillBinding();
                    gv.RefreshData();
                }
                finally
                {
                    RngExcel = null;

                    if (wrkBook != null && xlsApp != null)
                    {
                        wrkBook.Close();

                        Marshal.ReleaseComObject(wrkSheet);
                        Marshal.ReleaseComObject(wrkBook);

                        xlsApp.Quit();
                    }
                    xlsApp = null;
                }

                if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                    SplashScreenManager.CloseForm();
            }
        }

        /// <summary>
        /// Exports every loaded row, not only what the pivot filters show, to an xlsx file as eight
        /// text columns with a header row.
        /// </summary>
        private void btnExport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (SplashScreenManager.Default == null)
                SplashScreenManager.ShowForm(typeof(Bases.Libs.WaitForm2), true, true);

            // Reads the array bound by fillBinding back out of the grid's DataSource.
            EltevanServiceReferenceCL.STRMTR_COM_S[] fillData = (EltevanServiceReferenceCL.STRMTR_COM_S[])gv.DataSource;

            if (fillData != null && fillData.Length != 0)
            {
                try
                {

                    System.Data.DataTable dt = new System.Data.DataTable();
                    dt.Rows.Clear();
                    dt.Columns.Clear();

                    dt.Columns.Add("MODEL", typeof(String));
                    dt.Columns.Add("RENK", typeof(String));
                    dt.Columns.Add("OPTION", typeof(String));
                    dt.Columns.Add("SEZON_KODU", typeof(String));
                    dt.Columns.Add("MAGAZA_KODU", typeof(String));
                    dt.Columns.Add("YASAKLI", typeof(String));
                    dt.Columns.Add("MAGAZA_ADI", typeof(String));
                    dt.Columns.Add("MARKA", typeof(String));

                    foreach (var item in fillData)
                    {
                        System.Data.DataRow dr = dt.NewRow();

                        dr["MODEL"] = item.STYLE_NAME;
                        dr["RENK"] = item.COLOR_NAME;
                        dr["OPTION"] = item.OPTION_NAME;                        
                        dr["SEZON_KODU"] = item.SEASON_NAME;
                        dr["MAGAZA_KODU"] = item.STORE_CODE;
                        // The flag is written as "1" or "0" text.
                        dr["YASAKLI"] = item.FORBIDDEN ? "1" : "0"; 
                        dr["MAGAZA_ADI"] = item.STORE_NAME;
                        dr["MARKA"] = item.COMPANY;

                        dt.Rows.Add(dr);
                    }

                    IWorkbook workbook = new SpreadsheetControl().ActiveWorksheet.Workbook;
                    DevExpress.Spreadsheet.Worksheet worksheet = workbook.Worksheets[0];

                    // Records each column's type name so the write loop below can pick a format.
                    // All eight columns here are String, so none of the number formats applies.
                    string[] tur = new string[dt.Columns.Count];
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        tur[i] = dt.Columns[i].DataType.Name;
                        switch (dt.Columns[i].DataType.Name)
                        {
                            case "DateTime":
                                worksheet.Columns[i].NumberFormat = "dd.MM.yyyy";
                                break;
                            case "Decimal":
                                worksheet.Columns[i].NumberFormat = "#,##0.00";
                                break;

                            case "Int64":
                                worksheet.Columns[i].NumberFormat = "0";
                                break;
                            case "Int16":
                                worksheet.Columns[i].NumberFormat = "0";
                                break;
                            case "Int32":
                                worksheet.Columns[i].NumberFormat = "0";
                                break;
                            case "Int":
                                worksheet.Columns[i].NumberFormat = "0";
                                break;
                            default:
                                break;
                        }
                    }

                    // Set the column headers.
                    worksheet.Cells[0, 0].SetValue("MODEL");
                    worksheet.Cells[0, 1].SetValue("RENK");
                    worksheet.Cells[0, 2].SetValue("OPTION");
                    worksheet.Cells[0, 3].SetValue("SEZON KODU");
                    worksheet.Cells[0, 4].SetValue("MAĞAZA KODU");
                    worksheet.Cells[0, 5].SetValue("YASAKLI");
                    worksheet.Cells[0, 6].SetValue("MAĞAZA ADI");
                    worksheet.Cells[0, 7].SetValue("MARKA");

                    // Populate the worksheet with data.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        for (int j = 0; j < dt.Columns.Count; j++)
                        {
                            switch (tur[j])
                            {
                                case "DateTime":
                                    if (dt.Rows[i].ItemArray[j] == null || dt.Rows[i].ItemArray[j].ToString() == "")
                                        worksheet.Cells[i + 1, j].SetValue(null);
                                    worksheet.Cells[i + 1, j].SetValue(Convert.ToDateTime(dt.Rows[i].ItemArray[j]));
                                    break;
                                case "Decimal":
                                    if (dt.Rows[i].ItemArray[j] == null || dt.Rows[i].ItemArray[j].ToString() == "")
                                        worksheet.Cells[i + 1, j].SetValue(0);
                                    else
                                        worksheet.Cells[i + 1, j].SetValue(Convert.ToDecimal(dt.Rows[i].ItemArray[j]));
                                    break;

                                case "Int64":
                                    if (dt.Rows[i].ItemArray[j] == null || dt.Rows[i].ItemArray[j].ToString() == "")
                                        worksheet.Cells[i + 1, j].SetValue(0);
                                    else
                                        worksheet.Cells[i + 1, j].SetValue(Convert.ToDouble(dt.Rows[i].ItemArray[j]));
                                    break;
                                case "Int16":
                                    if (dt.Rows[i].ItemArray[j] == null || dt.Rows[i].ItemArray[j].ToString() == "")
                                        worksheet.Cells[i + 1, j].SetValue(0);
                                    else
                                        worksheet.Cells[i + 1, j].SetValue(Convert.ToDouble(dt.Rows[i].ItemArray[j]));
                                    break;
                                case "Int32":
                                    if (dt.Rows[i].ItemArray[j] == null || dt.Rows[i].ItemArray[j].ToString() == "")
                                        worksheet.Cells[i + 1, j].SetValue(0);
                                    else
                                        worksheet.Cells[i + 1, j].SetValue(Convert.ToDouble(dt.Rows[i].ItemArray[j]));
                                    break;
                                case "Int":
                                    if (dt.Rows[i].ItemArray[j] == null || dt.Rows[i].ItemArray[j].ToString() == "")
                                        worksheet.Cells[i + 1, j].SetValue(0);
                                    else
                                        worksheet.Cells[i + 1, j].SetValue(Convert.ToDouble(dt.Rows[i].ItemArray[j]));
                                    break;
                                default:
                                    worksheet.Cells[i + 1, j].SetValue(dt.Rows[i].ItemArray[j].ToString());
                                    break;
                            }
                        }
                    }

                    SaveFileDialog fileDialog = new SaveFileDialog();
                    fileDialog.Filter = "Excel files (*.xlsx)|*.xlsx|All files (*.*)|*.*";
                    // FilterIndex is 1-based, so 2 preselects "All files".
                    fileDialog.FilterIndex = 2;

                    // The wait form is closed before the save dialog opens so it cannot cover the
                    // dialog.
                    if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                        SplashScreenManager.CloseForm();

                    if (fileDialog.ShowDialog() == DialogResult.OK)
                    {
                        // Save the document.
                        workbook.SaveDocument(fileDialog.FileName);
                        MessageBox.Show("Aktarım Başarılı.");
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }



        /// <summary>
        /// Wired to CellClick in the designer; Gv_CellClick, added in the constructor, handles the
        /// same event.
        /// </summary>
        private void gv_CellClick_1(object sender, PivotCellEventArgs e)
        {

        }

        /// <summary>
        /// Sends every recorded change, in the order it was recorded, as one array, then empties the
        /// pending list. The grid is only refreshed, not reloaded from the service.
        /// </summary>
        private void btnKaydet_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Funcs.showWaitForm("İşlem gerçekleştiriliyor...");

            kullanici.Servisler.getDagitimClient().updateStrMtrCom(degisiklikler.ToArray());
            degisiklikler.Clear();
            // RefreshData only redraws from the rows already in memory; the service data is not
            // fetched again.
            this.gv.RefreshData();
            Funcs.closeWaitForm();
            // Both buttons stay off until the next cell click or edit.
            btnKaydet.Enabled = false;
            btnIptal.Enabled = false;
        }

        /// <summary>
        /// Drops the pending list and disables both buttons. Cell values already toggled in the
        /// grid are not reverted here, and no reload happens.
        /// </summary>
        private void btnIptal_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            degisiklikler.Clear();
            btnKaydet.Enabled = false;
            btnIptal.Enabled = false;
        }




        #region Tasarım


        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        /// <summary>
        /// The pivot grid that shows the restriction rows. Its FORBIDDEN field is set up at runtime
        /// by fillBinding.
        /// </summary>
        private DevExpress.XtraPivotGrid.PivotGridControl gv;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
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
        private DevExpress.XtraBars.BarListItem blStore;
        private DevExpress.XtraBars.BarListItem blCinsiyet;
        private DevExpress.XtraBars.BarListItem blGrup;
        /// <summary>
        /// Binding source that insert, updateButton and delete read as their current record; the
        /// constructor sets it as the grid source before fillBinding replaces it.
        /// </summary>
        private BindingSource bs;
        private DevExpress.XtraBars.BarButtonItem btnExport;
        /// <summary>
        /// Save and cancel start disabled in the designer, and cell clicks or edits enable them.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem btnKaydet;
        private DevExpress.XtraBars.BarButtonItem btnIptal;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer's component container, which holds the binding source, and then
        /// the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUrunMagazaKisit));
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.btnImport = new DevExpress.XtraBars.BarButtonItem();
            this.btnExport = new DevExpress.XtraBars.BarButtonItem();
            this.btnKaydet = new DevExpress.XtraBars.BarButtonItem();
            this.btnIptal = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.blYil = new DevExpress.XtraBars.BarListItem();
            this.blAy = new DevExpress.XtraBars.BarListItem();
            this.cpLimit = new DevExpress.XtraBars.BarStaticItem();
            this.bbPlan = new DevExpress.XtraBars.BarButtonItem();
            this.cpDst = new DevExpress.XtraBars.BarStaticItem();
            this.bsBos1 = new DevExpress.XtraBars.BarStaticItem();
            this.bsLimit = new DevExpress.XtraBars.BarStaticItem();
            this.bsDst = new DevExpress.XtraBars.BarStaticItem();
            this.bsBos2 = new DevExpress.XtraBars.BarStaticItem();
            this.blStore = new DevExpress.XtraBars.BarListItem();
            this.blCinsiyet = new DevExpress.XtraBars.BarListItem();
            this.blGrup = new DevExpress.XtraBars.BarListItem();
            this.gv = new DevExpress.XtraPivotGrid.PivotGridControl();
            this.bs = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.ribbon.SearchEditItem,
            this.barButtonItem1,
            this.barButtonItem2,
            this.btnImport,
            this.btnExport,
            this.btnKaydet,
            this.btnIptal});
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.Margin = new System.Windows.Forms.Padding(2);
            this.ribbon.MaxItemId = 34;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbon.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.repositoryItemTextEdit2});
            this.ribbon.Size = new System.Drawing.Size(1261, 143);
            this.ribbon.StatusBar = this.ribbonStatusBar;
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
            // btnImport
            // 
            this.btnImport.Caption = "İçe Aktar           ";
            this.btnImport.Id = 25;
            this.btnImport.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnImport.ImageOptions.Image")));
            this.btnImport.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnImport.ImageOptions.LargeImage")));
            this.btnImport.Name = "btnImport";
            this.btnImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnImport_ItemClick);
            // 
            // btnExport
            // 
            this.btnExport.Caption = "Excel\'e Aktar";
            this.btnExport.Id = 31;
            this.btnExport.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnExport.ImageOptions.Image")));
            this.btnExport.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnExport.ImageOptions.LargeImage")));
            this.btnExport.Name = "btnExport";
            this.btnExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExport_ItemClick);
            // 
            // btnKaydet
            // 
            this.btnKaydet.Caption = "Kaydet";
            this.btnKaydet.Enabled = false;
            this.btnKaydet.Id = 32;
            this.btnKaydet.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnKaydet.ImageOptions.Image")));
            this.btnKaydet.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnKaydet.ImageOptions.LargeImage")));
            this.btnKaydet.Name = "btnKaydet";
            this.btnKaydet.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnKaydet_ItemClick);
            // 
            // btnIptal
            // 
            this.btnIptal.Caption = "İptal";
            this.btnIptal.Enabled = false;
            this.btnIptal.Id = 33;
            this.btnIptal.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnIptal.ImageOptions.Image")));
            this.btnIptal.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnIptal.ImageOptions.LargeImage")));
            this.btnIptal.Name = "btnIptal";
            this.btnIptal.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnIptal_ItemClick);
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup2,
            this.ribbonPageGroup1});
            this.ribbonPage1.Name = "ribbonPage1";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.btnKaydet);
            this.ribbonPageGroup2.ItemLinks.Add(this.btnIptal);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Kayıt";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.btnImport);
            this.ribbonPageGroup1.ItemLinks.Add(this.btnExport);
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
            // blYil
            // 
            this.blYil.Name = "blYil";
            // 
            // blAy
            // 
            this.blAy.Name = "blAy";
            // 
            // cpLimit
            // 
            this.cpLimit.Name = "cpLimit";
            // 
            // bbPlan
            // 
            this.bbPlan.Name = "bbPlan";
            // 
            // cpDst
            // 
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
            // blStore
            // 
            this.blStore.Name = "blStore";
            // 
            // blCinsiyet
            // 
            this.blCinsiyet.Name = "blCinsiyet";
            // 
            // blGrup
            // 
            this.blGrup.Name = "blGrup";
            // 
            // gv
            // 
            this.gv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv.Location = new System.Drawing.Point(0, 143);
            this.gv.Name = "gv";
            this.gv.Size = new System.Drawing.Size(1261, 414);
            this.gv.TabIndex = 10;
            this.gv.CellClick += new DevExpress.XtraPivotGrid.PivotCellEventHandler(this.gv_CellClick_1);
            // 
            // FrmUrunMagazaKisit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1261, 588);
            this.Controls.Add(this.gv);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FrmUrunMagazaKisit";
            this.Ribbon = this.ribbon;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Ürüm Mağaza Kısıtlama";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }



        #endregion

        #endregion

    }
}
