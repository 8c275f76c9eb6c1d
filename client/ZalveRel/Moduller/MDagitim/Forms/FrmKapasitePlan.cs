/*
 * Shows a store capacity plan of STORE_CPC_PLAN_S rows in a pivot grid for one company and store,
 * and sends edited SKU and quantity cells back to the distribution service one row at a time.
 * fillBinding is the shared load step: the constructor, the store and brand lists, the filter
 * dialog and every import or regeneration button first change company, sube or season, or ask the
 * server to rebuild plans, and then call it to refetch rows and lay out the pivot fields again.
 * gv_EditValueChanged dispatches edits to ChangeCellValue or ChangeCellDateValue, and both turn
 * away cells backed by more than one data row. grupDetay mirrors whether the group field sits in
 * the row area; apart from the constructor's initial false, only btnGrup_ItemClick changes it.
 * Excel import reads the first sheet through Office interop and passes the cell block to the
 * server, while export builds two DataTables from the company-wide plan.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPivotGrid;
using ZalveRel.Moduller.Genel;
using ZalveRel.Moduller.Tanimlar.GenelTanimFormu;
using CalmeVel.EltevanServiceReferenceCL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ZalveRel.Moduller.Giris;
using CalmeVel;
using Islem = ZalveRel.Global.Islem;

namespace ZalveRel.Moduller.MDagitim.Forms
{
    public class FrmKapasitePlan : DevExpress.XtraBars.Ribbon.RibbonForm
    {
		/// <summary>
		/// Shared user singleton whose Servisler provide every service client this form uses for
		/// loading and saving.
		/// </summary>
		private Kullanici kullanici = Kullanici.Instance;
        /// <summary>
        /// Fed to lookUp1 by fillLookUps each time the filter form is shown.
        /// </summary>
        private SEASON_S[] sezonArray;
        /// <summary>
        /// Loaded in the constructor to fill blMarka, and again in fillLookUps as the data source
        /// of lookUp2.
        /// </summary>
        private ENUM_DETAIL[] brandArray;
        /// <summary>
        /// Store list for the current company; blMagaza's strings come from it and
        /// blMagaza_ListItemClick maps a chosen name back to an ID through it.
        /// </summary>
        private RENVAREN_SUBE_S[] subeArray;
        private MAINGROUP_S[] mgArray;
        private STORE_CPC_PLAN_S item;
        /// <summary>
        /// Current pivot data source, replaced on every fillBinding call.
        /// </summary>
        private STORE_CPC_PLAN_S[] gvData;
        /// <summary>
        /// Company-wide plan rows fetched only for the Excel export.
        /// </summary>
        private STORE_CPC_PLAN_S[] exData;
		private FrmEditInsertForm frm;
        private FrmFilterForm frmF;
		private BindingSource bs = new BindingSource();
        private RepositoryItemLookUpEdit lookUp1;
        private RepositoryItemLookUpEdit lookUp2;
        private RepositoryItemLookUpEdit lookUp3;
        /// <summary>
        /// Passed to getMaingroupListbySeason; it keeps the long default of 0 until the filter form
        /// is confirmed.
        /// </summary>
        private long season;
        /// <summary>
        /// Company and store that select the rows getInitialStoreCpcPlan returns in fillBinding.
        /// </summary>
        private long company;
        private long sube;
        /// <summary>
        /// Copied from the filter form's MAINGROUP_ID when that form is confirmed.
        /// </summary>
        private long mid;
        /// <summary>
        /// Row-field value of the last right-clicked ILK_SEVK_TARIHI cell, set by gv_MouseClick.
        /// </summary>
        private string opt;
        /// <summary>
        /// ri1 and ri2 become the spin editors of the SKU_QTY and QTY data fields, so edits there
        /// report "SpinEdit" to gv_EditValueChanged.
        /// </summary>
        private RepositoryItemSpinEdit ri1 = new RepositoryItemSpinEdit();
        private RepositoryItemSpinEdit ri2 = new RepositoryItemSpinEdit();
        private RepositoryItemSpinEdit ri3 = new RepositoryItemSpinEdit();
        private RepositoryItemSpinEdit ri4 = new RepositoryItemSpinEdit();
        private RepositoryItemDateEdit ri5 = new RepositoryItemDateEdit();
        /// <summary>
        /// True while MATERIAL_ATTRIBUTE3_VAL is placed in the row area by btnGrup_ItemClick, false
        /// while it is in the filter area.
        /// </summary>
        private bool grupDetay;
        /// <summary>
        /// Date and cell position recorded by gv_MouseClick on a right-click over an
        /// ILK_SEVK_TARIHI cell.
        /// </summary>
        private DateTime sevk;
        private int cIndex = 0;
        private int rIndex = 0;
		/// <summary>
		/// INSERT or EDIT, set before an edit form opens; vGridColSettings only adjusts the grid in
		/// those two modes.
		/// </summary>
		private Islem mode;
        private ZalveRel.Global.Islem Mode
		{
			get { return mode; }
			set { mode = value; }
		}
        private bool sevkSecili = false;
        /// <summary>
        /// Starts as Reddet and becomes Onayla once the filter form closes with a confirmed choice.
        /// </summary>
        public ClientRepository.Secim secim = ClientRepository.Secim.Reddet;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private PivotGridControl gv;
        private BarButtonItem barButtonItem1;
        private BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private RepositoryItemTextEdit repositoryItemTextEdit2;
        private BarButtonItem bbPlan;
        private BarButtonItem btnImport;
        private PopupMenu popupMenu1;
        private BarButtonItem barButtonItem3;
        private BarListItem blMarka;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private BarButtonItem btnExcel;
        private BarListItem blMagaza;
        private BarButtonItem btnGrup;
        private BarButtonItem btnGrImport;

        /// <summary>
        /// Wires pivot events, fetches brands and stores, chooses a default store and loads the
        /// first plan, all behind a wait form.
        /// </summary>
        public FrmKapasitePlan()
        {
            // Must come first, because gv, popupMenu1 and the ribbon items used below are created
            // here.
            InitializeComponent();
            gv.OptionsSelection.MultiSelect = true;
            gv.MouseClick += new MouseEventHandler(gv_MouseClick);
            gv.EditValueChanged += new DevExpress.XtraPivotGrid.EditValueChangedEventHandler(gv_EditValueChanged);
            gv.CustomCellValue += gv_CustomCellValue;
            // Puts a new item into the field and links it into popupMenu1; the click handler below
            // attaches to this new instance.
            barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            popupMenu1.ItemLinks.Add(barButtonItem1);
            popupMenu1.Name = "popupMenu1";
            barButtonItem1.ItemClick += BarButtonItem1_ItemClick;
            // A wait form is shown only if none is open yet; the same guarded show and close
            // pattern wraps every long service call in this form.
            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default == null)
                DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(Moduller.Genel.WaitForm2), true, true);
            brandArray = kullanici.Servisler.getDagitimClient().getEnumDetail("BRAND");
            // Company is fixed at 1 before the store list is requested.
            company = 1;
            subeArray = kullanici.Servisler.getGenelClient().getStoreListC(company);
            // Only stores with REGION_ID above 1 are kept; First on the next line throws
            // InvalidOperationException if none remain.
            subeArray = subeArray.Where(p => p.REGION_ID > 1).ToArray();
            sube = subeArray.Select(p => p.ID).First();
            blMarka.Strings.Clear();
            blMarka.Strings.AddRange(brandArray.Select(p => p.VALUE_DISPLAY).Distinct().ToArray());
            // Caption is the display text of the brand entry whose VALUE_ID is 4, or null when no
            // such entry exists.
            blMarka.Caption = brandArray.Where(p => p.VALUE_ID == 4).Select(p => p.VALUE_DISPLAY).FirstOrDefault();
            blMagaza.Strings.AddRange(subeArray.Select(p => p.SUBE_ADI).Distinct().ToArray());
            blMagaza.Caption = subeArray.Where(p => p.ID == sube).Select(p => p.SUBE_ADI).FirstOrDefault();
            // Starts in summary state, so the first btnGrup click moves the group field into the
            // row area.
            grupDetay = false;
            btnGrup.Caption = "Grup Detay";
            // Loads the plan for company 1 and the first kept store.
            fillBinding();
            gv.RefreshData();
            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null)
                if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                    DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
        }
        /// <summary>
        /// Handler attached to the popup item created in the constructor; it runs no code.
        /// </summary>
        void BarButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// Right-clicking an ILK_SEVK_TARIHI cell opens the popup menu and records the cell
        /// position. sevkSecili is cleared on every click and set again only when STORE_GROUP is a column
        /// field; then the cell's date and row value are kept in sevk and opt.
        /// </summary>
        void gv_MouseClick(object sender, MouseEventArgs e) {

            // Reset on every click, so only a right-click over a matching cell can leave it true.
            sevkSecili = false;

            if (e.Button == MouseButtons.Right)
            {
                // Check whether the mouse's right button was clicked over the PivotGridControl.
                PivotGridHitInfo hitInfo = ((PivotGridControl)sender).CalcHitInfo(new Point(e.X, e.Y));
                // Clicks on headers or empty space are ignored.
                if (hitInfo.HitTest == PivotGridHitTest.Cell)
                {

                    PivotCellEventArgs args2 = hitInfo.CellInfo;
                    // The cell is matched by the caption of its data field, not by its field name.
                    if (args2.DataField.Caption == "ILK_SEVK_TARIHI")
                    {
                        popupMenu1.ShowPopup(((PivotGridControl)sender).PointToScreen(new Point(e.X, e.Y)));

                        ((PivotGridControl)sender).Cells.FocusedCell = new Point(hitInfo.CellInfo.ColumnIndex,hitInfo.CellInfo.RowIndex);

                        cIndex = hitInfo.CellInfo.ColumnIndex;
                        rIndex = hitInfo.CellInfo.RowIndex;


                        // Only when STORE_GROUP is a column field are the date and row value
                        // captured.
                        if (gv.Fields["STORE_GROUP"].IsColumn)
                        {
                            // The cell's display text is parsed as a date; text that is not a date
                            // throws FormatException here.
                            sevk = Convert.ToDateTime(args2.DisplayText);
                            PivotGridField field = args2.RowField;
                            // opt takes the value of the cell's row field at this cell, turned
                            // into a string.
                            opt = args2.GetFieldValue(field).ToString();
                            sevkSecili = true;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Attached in the constructor for every cell value request; it leaves the values
        /// unchanged.
        /// </summary>
        void gv_CustomCellValue(object sender, PivotCellValueEventArgs e)
        {
            
        }

        
 
        /// <summary>
        /// Builds the three lookup editors the filter form uses for season, company and main group,
        /// fetching each list fresh from the services.
        /// </summary>
        private void fillLookUps()
        {
             // sezon
            
            lookUp1 = new RepositoryItemLookUpEdit();
            sezonArray = kullanici.Servisler.getGenelClient().getSeasonList();
            lookUp1.DataSource = sezonArray;
            lookUp1.DisplayMember = "CODE";
            lookUp1.ValueMember = "ID";
            // PopulateColumns creates columns from the data source's properties; the loop then
            // hides columns 2 to 6, so at least seven columns must exist or the index throws.
            lookUp1.PopulateColumns();
            for (int i = 2; i < 7; i++)
            lookUp1.Columns[i].Visible = false;
             // firma
            lookUp2 = new RepositoryItemLookUpEdit();
            // Brand list is requested again so the lookup reflects current server data.
            brandArray = kullanici.Servisler.getDagitimClient().getEnumDetail("BRAND");
            lookUp2.DataSource = brandArray;
            lookUp2.DisplayMember = "NAME";
            lookUp2.ValueMember = "ID";
            lookUp2.PopulateColumns();
            // Only column 2 of the brand lookup is hidden.
            for (int i = 2; i < 3; i++)
            lookUp2.Columns[i].Visible = false;

            // maingroup
            lookUp3 = new RepositoryItemLookUpEdit();

            // Uses the current season, which is 0 until the filter form has been confirmed once.
            mgArray = kullanici.Servisler.getGenelClient().getMaingroupListbySeason(season);
            lookUp3.DataSource = mgArray;
            lookUp3.DisplayMember = "NAME";
            lookUp3.ValueMember = "ID";
            lookUp3.PopulateColumns();
        }
        /// <summary>
        /// Refetches the plan for company and sube, binds it to the pivot and places its fields;
        /// any exception is shown in a message box and gridColSettings still runs.
        /// </summary>
        public void fillBinding()
        {
            try
            {
                // Main groups are reloaded for the current season on every load.
                mgArray = kullanici.Servisler.getGenelClient().getMaingroupListbySeason(season);
                gvData = kullanici.Servisler.getDagitimClient().getInitialStoreCpcPlan(company, sube);
                gv.DataSource = gvData;

                // RetrieveFields rebuilds the field list from the data, so every area, caption and
                // editor setting below must be repeated on each load.
                gv.RetrieveFields();
                // Three row fields nest in AreaIndex order 0, 1, 2: MATERIAL_ATTRIBUTE3_VAL
                // outermost, then MATERIAL_ATTRIBUTE1_VAL, then MATERIAL_ATTRIBUTE2_VAL; the first
                // one is always placed in the row area here, whatever grupDetay holds.
                gv.Fields["MATERIAL_ATTRIBUTE3_VAL"].Area = PivotArea.RowArea;
                gv.Fields["MATERIAL_ATTRIBUTE3_VAL"].Caption = "MARKA";
                gv.Fields["MATERIAL_ATTRIBUTE3_VAL"].AreaIndex = 0;
                gv.Fields["MATERIAL_ATTRIBUTE1_VAL"].Area = PivotArea.RowArea;
                gv.Fields["MATERIAL_ATTRIBUTE1_VAL"].Caption = "ÜST GRUP";
                gv.Fields["MATERIAL_ATTRIBUTE1_VAL"].AreaIndex =1 ;
                gv.Fields["MATERIAL_ATTRIBUTE2_VAL"].Area = PivotArea.RowArea;
                gv.Fields["MATERIAL_ATTRIBUTE2_VAL"].Caption = "CİNSİYET";
                gv.Fields["MATERIAL_ATTRIBUTE2_VAL"].AreaIndex = 2;
                // Year, month and week form the column hierarchy in the order they are placed.
                gv.Fields["MERCH_YEAR"].Area = PivotArea.ColumnArea;
                gv.Fields["MERCH_YEAR"].Caption = "YIL";
                gv.Fields["MERCH_MONTH"].Area = PivotArea.ColumnArea;
                gv.Fields["MERCH_MONTH"].Caption = "AY";
                gv.Fields["MERCH_WEEK"].Area = PivotArea.ColumnArea;
                gv.Fields["MERCH_WEEK"].Caption = "HAFTA";
                // Only SKU_QTY and QTY get spin editors, which makes them the editable cells
                // handled by ChangeCellValue.
                gv.Fields["SKU_QTY"].Area = PivotArea.DataArea;
                gv.Fields["SKU_QTY"].FieldEdit = ri1;
                gv.Fields["SKU_QTY"].Caption = "SKU";
                gv.Fields["QTY"].Area = PivotArea.DataArea;
                gv.Fields["QTY"].FieldEdit = ri2;
                gv.Fields["QTY"].Caption = "ADET";

                // ID fields are hidden but stay in the data source, so ChangeCellValue can still
                // read them from drill-down rows.
                gv.Fields["SEASON_ID"].Visible = false;
                gv.Fields["COMPANY_ID"].Visible = false;
                gv.Fields["STORE_ID"].Visible = false;
                gv.Fields["STORE"].Visible = false;
                gv.Fields["MATERIAL_ATTRIBUTE1_ID"].Visible = false;
                gv.Fields["MATERIAL_ATTRIBUTE2_ID"].Visible = false;
                gv.Fields["MATERIAL_ATTRIBUTE3_ID"].Visible = false;
                gv.Fields["ID"].Visible = false;
                gv.Fields["MONTH"].Visible = false;
                
                gv.OptionsView.HideAllTotals();
                gv.BestFit();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "HATA", MessageBoxButtons.OK);
            }
            gridColSettings();
        }

        /// <summary>
        /// Gridde Spin ve Date alanlarına girilen değer değişimlerini kaydetmek için
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void gv_EditValueChanged(object sender, DevExpress.XtraPivotGrid.EditValueChangedEventArgs e)
        {
            // Editors are told apart by type name; SpinEdit goes to ChangeCellValue and DateEdit
            // goes to ChangeCellDateValue.
            if (e.Editor.EditorTypeName == "SpinEdit")
            {
                // Negative entries are ignored; Convert.ToInt32 rounds a fractional entry to the
                // nearest whole number, so 2.5 becomes 2 and 3.5 becomes 4, before it is passed on
                // as the new value.
                if (Convert.ToInt32(e.Editor.EditValue) >= 0)
                    ChangeCellValue(e, Convert.ToDecimal(e.Value), Convert.ToInt32(e.Editor.EditValue));
            }
            if (e.Editor.EditorTypeName == "DateEdit")
            {
                // e.Value is passed as the old date and the editor's value as the new one.
                ChangeCellDateValue(e, Convert.ToDateTime(e.Value), Convert.ToDateTime(e.Editor.EditValue));
            }
        }
        /// <summary>
        /// Saves a new START_DATE for the single plan row behind the edited cell, then writes the
        /// date and its month name back into the pivot's data.
        /// </summary>
        void ChangeCellDateValue(DevExpress.XtraPivotGrid.EditValueChangedEventArgs e, DateTime oldValue, DateTime newValue)
        {
            // Drill-down source lists the underlying data rows that make up the edited cell.
            PivotDrillDownDataSource ds = e.CreateDrillDownDataSource();
            
            // More than one row is refused; with zero rows the loop below does nothing.
            if (ds.RowCount > 1)
            {
                MessageBox.Show("Pivot Giriş için uygun değil", "HATA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            for(int i=0;i< ds.RowCount;i++)
            {
                try
                {
                    INITIAL_DST_PLN_S item = new INITIAL_DST_PLN_S();
                    // Each value is unboxed with a direct cast, so a stored type different from
                    // the cast target throws InvalidCastException, which the catch shows before
                    // returning.
                    item.ID = (long)ds[i]["ID"];
                    item.CODE = (string)ds[i]["CODE"];
                    item.NAME = (string)ds[i]["NAME"];
                    item.COMPANY_ID = (long)ds[i]["COMPANY_ID"];
                    item.SEASON_ID = (long)ds[i]["SEASON_ID"];
                    item.MATERIAL_ENUM_MASTER_ID = (long)ds[i]["MATERIAL_ENUM_MASTER_ID"];
                    item.ACCOUNT_ENUM_MASTER_ID = (long)ds[i]["ACCOUNT_ENUM_MASTER_ID"];
                    item.MATERIAL_ENUM_VALUE_ID = (long)ds[i]["MATERIAL_ENUM_VALUE_ID"];
                    item.ACCOUNT_ENUM_VALUE_ID = (long)ds[i]["ACCOUNT_ENUM_VALUE_ID"];
                    item.MIN_QTY = (int)ds[i]["MIN_QTY"];
                    item.MAX_QTY = (int)ds[i]["MAX_QTY"];
                    item.ORDER_QTY = (int)ds[i]["ORDER_QTY"];
                    item.INI_PLN_QTY = (int)ds[i]["INI_PLN_QTY"];
                    // Only START_DATE takes the edited value; every other field is copied from the
                    // row unchanged.
                    item.START_DATE = Convert.ToDateTime(newValue);
                    item.END_DATE = Convert.ToDateTime(ds[i]["END_DATE"]);

                    // A failed save returns before the write-back below, so the pivot keeps its
                    // old value.
                    kullanici.Servisler.getDagitimClient().updateInitialDstPln(item);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "HATA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Reflect the changed value in the corresponding records of your data source.
                ds[i][e.DataField] = Convert.ToDateTime(newValue);
                // MONTH_NAME comes from the first calendar entry for the new date, or null when
                // the calendar returns none.
                ds[i]["MONTH_NAME"] = kullanici.Servisler.getGenelClient().getCalendar(Convert.ToDateTime(newValue)).Select(p =>p.MONTH_NAME).FirstOrDefault();
            }
        }
        /// <summary>
        /// Saves one edited SKU or QTY cell as a full STORE_CPC_PLAN_S row and then scales the
        /// pivot's data for the cell by the size of the change.
        /// </summary>
        void ChangeCellValue(DevExpress.XtraPivotGrid.EditValueChangedEventArgs e, decimal oldValue, decimal newValue)
        {
            // Get a drill-down data source for this cell.
            PivotDrillDownDataSource ds = e.CreateDrillDownDataSource();
            // Check whether there is only one record. 
            if (ds.RowCount != 1)
            {
                // A cell that covers several records, or none, cannot be mapped to one plan row, so
                // it is rejected before anything is saved.
                MessageBox.Show("Pivot Giriş için uygun değil", "HATA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Calculate the record count and the difference between edited values

            decimal diff = newValue - oldValue;
            decimal diffPercent;
            // diff equals newValue only when oldValue is 0, so this branch avoids a division by
            // zero; for example, old 0 and new 7 gives diff 7 and diffPercent 7 / 1 = 7.
            if (diff == newValue)
                diffPercent = diff / ds.RowCount;
            else
                diffPercent = diff / oldValue;

            // Apply the change to the record.
            for (int i = 0; i < ds.RowCount; i++)
            {
                // curval is read before the service call, so the write-back scales from the value
                // the row held before the edit. The result is rounded before the (int) cast, so
                // the cell shows the value that was saved.
                decimal curval = Convert.ToDecimal(ds[i][e.DataField]);
                try
                {
                    STORE_CPC_PLAN_S item = new STORE_CPC_PLAN_S();
                    // Key fields are unboxed with exact casts (long, short), so they must match
                    // the types stored in the row.
                    item.COMPANY_ID = (long)ds[i]["COMPANY_ID"];
                    item.SEASON_ID = (long)ds[i]["SEASON_ID"];
                    item.MATERIAL_ATTRIBUTE1_ID = (long)ds[i]["MATERIAL_ATTRIBUTE1_ID"];
                    item.MATERIAL_ATTRIBUTE2_ID = (long)ds[i]["MATERIAL_ATTRIBUTE2_ID"];
                    item.MATERIAL_ATTRIBUTE3_ID = (long)ds[i]["MATERIAL_ATTRIBUTE3_ID"];
                    item.MERCH_WEEK = (short)ds[i]["MERCH_WEEK"];
                    item.MERCH_YEAR = (short)ds[i]["MERCH_YEAR"];
                    item.STORE_ID = (long)ds[i]["STORE_ID"];
                    // Only the edited quantity takes newValue; the other one is copied from the
                    // row, so the service always receives both quantities.
                    if (e.DataField.FieldName == "SKU_QTY")
                        item.SKU_QTY = (int)newValue;
                    else
                        item.SKU_QTY = (int)ds[i]["SKU_QTY"];
                    if (e.DataField.FieldName == "QTY")
                        item.QTY = (int)newValue;
                    else
                        item.QTY = (int)ds[i]["QTY"];

                    // On failure the message is shown and the method returns before the
                    // write-back, leaving the cell as it was.
                    kullanici.Servisler.getDagitimClient().updateStoreCpcPlan(item);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "HATA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Reflect the changed value in the corresponding records of your data source.
                ds[i][e.DataField] = (int)Math.Round(curval == 0 ? diffPercent : curval * (1 + diffPercent));
            }
        }

        /*************************************************************************
         * Buttons
        **************************************************************************/
        public void delete()
        {
            // item is cleared first, so an empty binding source leaves it null and the method
            // returns without asking.
            item = null;
            if (bs.Position != -1)
                item = (STORE_CPC_PLAN_S)bs.Current;
            else return;
            // The prompt names the record by its ID and asks for a yes or no answer.
            DialogResult result = MessageBox.Show("'" + item.ID.ToString() + " kaydını silmek istediğinizden emin misiniz ?", "Sil", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                try
                {
                    
                    // The Yes branch shows this message and reloads through fillBinding; no
                    // service call is made here.
                    MessageBox.Show("Urun Sezon silme metodu henüz yazılmadı.");
                    fillBinding();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "HATA !", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
        }

        /// <summary>
        /// Opens the shared edit form in INSERT mode, bound to a new empty plan row.
        /// </summary>
        public void insert()
        {
            Mode = Islem.INSERT;
            frm = new FrmEditInsertForm(Mode, getFormCaption());
            item = new STORE_CPC_PLAN_S();
            frm.bindingSource1.DataSource = item;
            frm.FormClosing += frm_FormClosing;
            frm.Shown += frm_Shown;
            // Also called from frm_Shown; vGridColSettings does nothing while the grid has no
            // rows.
            vGridColSettings(frm.vGridControl1);
            frm.ShowDialog();
        }
        /// <summary>
        /// Opens the filter form bound to a new INITIAL_DST_PLN_S, which frm_FormClosingF reads
        /// back as the chosen filter.
        /// </summary>
        public void filter()
        {

            frmF = new FrmFilterForm("Filtreler");
            item = new STORE_CPC_PLAN_S();
            frmF.bindingSource1.DataSource = new INITIAL_DST_PLN_S();
            frmF.FormClosing += frm_FormClosingF;
            frmF.Shown += frm_ShownF;
            frmF.ShowDialog();

        }
        /// <summary>
        /// Opens the edit form in EDIT mode bound to the binding source's current row.
        /// </summary>
        public void updateButton()
        {
            Mode = Islem.EDIT;
            frm = new FrmEditInsertForm(Mode, getFormCaption());
            // bs.Current is null when the binding source has no current row, so the form would
            // bind to null.
            item = (STORE_CPC_PLAN_S)bs.Current;
            frm.bindingSource1.DataSource = item;
            frm.FormClosing += frm_FormClosing;
            frm.Shown += frm_Shown;
            vGridColSettings(frm.vGridControl1);
            frm.ShowDialog();
        }


        /*************************************************************************
         * Window Events
         *************************************************************************/
        void frm_Shown(object sender, EventArgs e)
        {
            frm = sender as FrmEditInsertForm;

            vGridColSettings(frm.vGridControl1);
        }
        /// <summary>
        /// Row layout and lookups of the filter form are applied once it is shown.
        /// </summary>
        void frm_ShownF(object sender, EventArgs e)
        {
            frmF = sender as FrmFilterForm;
            vGridFColSettings(frmF.vGridControl1);
        }
        /// <summary>
        /// Close handler of the edit form; it takes no action.
        /// </summary>
        void frm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        /// <summary>
        /// Applies a confirmed filter: copies season, company and main group into this form's
        /// fields and reloads the pivot.
        /// </summary>
        void frm_FormClosingF(object sender, FormClosingEventArgs e)
        {
            frmF = sender as FrmFilterForm;
            // A filter form closed with Reddet changes nothing here.
            if (frmF.secim == ClientRepository.Secim.Reddet)
                return;
            else
            {
                secim = ClientRepository.Secim.Onayla;
                if (DevExpress.XtraSplashScreen.SplashScreenManager.Default == null)
                    DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(Bases.Libs.WaitForm2), true, true);

                INITIAL_DST_PLN_S item = (INITIAL_DST_PLN_S)frmF.bindingSource1.DataSource;

                // company is overwritten while sube keeps its value, so the next load asks for the
                // new company with the old store.
                season = item.SEASON_ID;
                company = item.COMPANY_ID;
                mid = item.MAINGROUP_ID;
                fillBinding();
                gv.RefreshData();
                if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null)
                    if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                        DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
            }
        }

        public void refresh()
        {
            fillBinding();
        }
        /// <summary>
        /// Post-load hook run at the end of every fillBinding; its try block holds no statements.
        /// </summary>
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
        /// Caption handed to the edit form in insert and update.
        /// </summary>
        public string getFormCaption()
        {
            return " ÜRÜN BEDEN TANIM";
        }
        /// <summary>
        /// Makes rowID read-only and the first row of the edit grid, only in INSERT or EDIT mode
        /// and only once rows exist.
        /// </summary>
        public void vGridColSettings(DevExpress.XtraVerticalGrid.VGridControl grid)
        {
            if (Mode == Islem.INSERT || Mode == Islem.EDIT)
            {
                if (grid.Rows.Count != 0)
                {
                    grid.BestFit();
                    // Row ID
                    grid.Rows["rowID"].Properties.ReadOnly = true;
                    grid.Rows["rowID"].Index = 0;
                }
            }
        }
        /// <summary>
        /// Lays out the filter grid: season, company and main group rows get lookup editors and
        /// come first, and the rest are hidden.
        /// </summary>
        public void vGridFColSettings(DevExpress.XtraVerticalGrid.VGridControl grid)
        {
            if (grid.Rows.Count != 0)
            {
                grid.BestFit();
                // Lookups are rebuilt here, so their lists are fetched each time the filter form
                // is shown.
                fillLookUps();

                grid.Rows["rowSEASON_ID"].Properties.ReadOnly = false;
                grid.Rows["rowSEASON_ID"].Index = 0;
                grid.Rows["rowSEASON_ID"].Properties.RowEdit = lookUp1;
                grid.Rows["rowSEASON_ID"].Properties.Caption = "SEZON ADI";

                grid.Rows["rowCOMPANY_ID"].Properties.ReadOnly = false;
                grid.Rows["rowCOMPANY_ID"].Index = 1;
                grid.Rows["rowCOMPANY_ID"].Properties.RowEdit = lookUp2;
                grid.Rows["rowCOMPANY_ID"].Properties.Caption = "FİRMA ADI";

                grid.Rows["rowMAINGROUP_ID"].Properties.ReadOnly = false;
                grid.Rows["rowMAINGROUP_ID"].Index = 2;
                grid.Rows["rowMAINGROUP_ID"].Properties.RowEdit = lookUp3;
                grid.Rows["rowMAINGROUP_ID"].Properties.Caption = "ÜRÜN CİNSİ";

                // After the three rows are moved to positions 0 to 2, the rows at positions 3
                // through 20 are hidden; the grid must hold at least 21 rows or the index throws.
                for (int i = 3; i < 21; i++)
                {
                    grid.Rows[i].Visible = false;
                }

            }
        }

        /// <summary>
        /// Closes the form.
        /// </summary>
        private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Asks the server to build the capacity plan for the current store, then reloads the
        /// pivot.
        /// </summary>
        private void bbPlan_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default == null)
                DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(Bases.Libs.WaitForm2), true, true);
            kullanici.Servisler.getDagitimClient().StoreCpcGroup(sube);
            fillBinding();
            gv.RefreshData();
            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null)
                if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                    DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
        }

        /// <summary>
        /// Selects a brand: sets the caption, reloads company 1's stores and picks the first as the
        /// current store before reloading the plan.
        /// </summary>
        private void blMarka_ListItemClick(object sender, ListItemClickEventArgs e)
        {
            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default == null)
                DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(Bases.Libs.WaitForm2), true, true);

            blMarka.Caption = (e.Item as BarListItem).Strings[e.Index];
            company = 1;
            // This reload keeps every store, without the REGION_ID above 1 filter the constructor
            // applies.
            subeArray = kullanici.Servisler.getGenelClient().getStoreListC(company);
            blMagaza.Strings.Clear();
            blMagaza.Strings.AddRange(subeArray.Select(p => p.SUBE_ADI).Distinct().ToArray());
            // sube becomes 0 when the store list is empty.
            sube = subeArray.Select(p => p.ID).FirstOrDefault();
            blMagaza.Caption = subeArray.Where(p => p.ID == sube).Select(p => p.SUBE_ADI).FirstOrDefault();
            fillBinding();
            gv.RefreshData();
            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null)
                if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                    DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
        }

        /// <summary>
        /// Maps the chosen store name back to its ID and reloads the plan for it.
        /// </summary>
        private void blMagaza_ListItemClick(object sender, ListItemClickEventArgs e)
        {
            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default == null)
                DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(Bases.Libs.WaitForm2), true, true);

            blMagaza.Caption = (e.Item as BarListItem).Strings[e.Index];
            // With duplicate names the first match wins; a name with no match gives 0.
            sube = subeArray.Where(p => p.SUBE_ADI == blMagaza.Caption).Select(p => p.ID).FirstOrDefault();
            fillBinding();
            gv.RefreshData();
            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null)
                if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                    DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
        }
        /// <summary>
        /// Imports an upper-group plan from the first sheet of a chosen workbook, shows the
        /// server's messages and reloads the pivot.
        /// </summary>
        private void btnImport_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmImport frmI;
            OpenFileDialog dosya = new OpenFileDialog();
            DialogResult r = dosya.ShowDialog();
            if (r == DialogResult.OK)
            {
                if (DevExpress.XtraSplashScreen.SplashScreenManager.Default == null)
                    DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(Moduller.Genel.WaitForm2), true, true);

                // Run COM client

                Microsoft.Office.Interop.Excel.Application oXL = new Microsoft.Office.Interop.Excel.Application();
                // Workbook, sheet and range start as null so the finally block can tell whether
                // the workbook was opened.
                Microsoft.Office.Interop.Excel.Workbooks oWBs = oXL.Workbooks;
                Microsoft.Office.Interop.Excel.Range oRange = null;
                Microsoft.Office.Interop.Excel.Workbook oWB = null;
                Microsoft.Office.Interop.Excel.Worksheet oWS = null;
                try
                {
                    // Excel runs hidden, without screen updates or alerts, so it shows no window
                    // during the import.
                    oXL.Visible = false;
                    oXL.ScreenUpdating = false;
                    oXL.DisplayAlerts = false;
                    oWB = oWBs.Open(dosya.FileName,
                                          Type.Missing, Type.Missing,
                                          Type.Missing, Type.Missing,
                                          Type.Missing, Type.Missing,
                                          Type.Missing, Type.Missing,
                                          Type.Missing, Type.Missing,
                                          Type.Missing, Type.Missing,
                                          Type.Missing, Type.Missing);
                    oWS = oWB.Worksheets[1];

                    // From A1, End to the right finds the last filled header cell and End downward
                    // finds the last filled cell in that column; with headers in A1:E1 and that
                    // column filled to row 40, cellr is "E40".
                    oRange = oWS.get_Range("A1", Type.Missing);
                    oRange = oRange.get_End(Microsoft.Office.Interop.Excel.XlDirection.xlToRight);
                    oRange = oRange.get_End(Microsoft.Office.Interop.Excel.XlDirection.xlDown);
                    string cellr = oRange.get_Address(false, false, Microsoft.Office.Interop.Excel.XlReferenceStyle.xlA1, Type.Missing, Type.Missing);

                    // The block A1 to that cell is read in one call as a 2-D array; a column that
                    // ends earlier than the last one still ends at the same row.
                    oRange = oWS.get_Range("A1", cellr);
                    Object[,] objData = oRange.Value2;
                    Funcs f = new Funcs();

                    object[][] objX = f.ToJaggedArray(objData);
                    string[] liste;
                    // The server returns one message string per line, shown in the import form's
                    // memo.
                    liste = kullanici.Servisler.getDagitimClient().importStoreCpcPlan(objX);
                    frmI = new FrmImport();
                    frmI.memoHata.Lines = liste;
                    frmI.ShowDialog();

                    // Reload happens only after the message form is closed.
                    fillBinding();
                    gv.RefreshData();

                }
                finally
                {
                    // The finally block runs even if the open or read fails; the workbook is
                    // closed, the COM objects released and Excel quit only if the workbook was
                    // opened.
                    oRange = null;

                    if (oWB != null)
                    {
                        oWB.Close(Type.Missing, Type.Missing, Type.Missing);
                        Marshal.ReleaseComObject(oWS);
                        Marshal.ReleaseComObject(oWB);
                        
                        oXL.Quit();
                        
                    }
                
                    oXL = null;
                }
                // fillBinding has put the group field back in the row area; when grupDetay is
                // true, this click runs btnGrup_ItemClick, which sets it to false and moves the
                // field to the filter area.
                if (grupDetay) btnGrup.PerformClick();
                if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null)
                    if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                        DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
            }
        }

        /// <summary>
        /// Rebuilds the plan on the server for every loaded store except the one named "BOS", one
        /// call per store, then reloads and switches to group detail.
        /// </summary>
        private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default == null)
                DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(Moduller.Genel.WaitForm2), true, true);

            foreach (long subeId in subeArray.Where(p=>p.SUBE_ADI !="BOS").Select(p => p.ID))
            {
                kullanici.Servisler.getDagitimClient().StoreCpcGroup(subeId);
            }
            fillBinding();
            gv.RefreshData();
            // Ensures the group field is in the row area and grupDetay is true after the reload.
            if (!grupDetay) btnGrup.PerformClick();
            gv.RefreshData();
            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null)
                if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                    DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();

        }
        /// <summary>
        /// Exports the plan for all stores of the current company to Excel: rows become
        /// GENERIC_SURROGATE values, then a data table and a header table with renamed columns.
        /// </summary>
        private void btnExcel_ItemClick(object sender, ItemClickEventArgs e)
        {
            
            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default == null)
                DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(Bases.Libs.WaitForm2), true, true);
            PeraTools pt = new PeraTools();
            // Uses getInitialCpcPlan with company only, so the export is not limited to the
            // selected store.
            exData = kullanici.Servisler.getDagitimClient().getInitialCpcPlan(company);
            // Plan fields are mapped to fixed slots: STRVAL2 to STRVAL10 for texts and INTVAL1 and
            // INTVAL2 for SKU and quantity; the switch below gives those slots their column names.
            List<GENERIC_SURROGATE> lG = exData.Select(p => new GENERIC_SURROGATE
            {
                STRVAL2 = p.COMPANY,
                STRVAL3 = p.MATERIAL_ATTRIBUTE1_VAL,
                STRVAL4 = p.MATERIAL_ATTRIBUTE2_VAL,
                STRVAL5 = p.MATERIAL_ATTRIBUTE3_VAL,
                STRVAL6 = p.MERCH_YEAR.ToString(),
                STRVAL7 = p.MONTH,
                STRVAL8 = p.MERCH_WEEK.ToString(),
                STRVAL9 = p.STORE,
                STRVAL10 = p.STORE_CODE,
                INTVAL1 = p.SKU_QTY,
                INTVAL2 = p.QTY
            }).ToList();
            DataTable dt = pt.GenericToDataTable(lG.ToList());
            DataTable dtF = pt.GetColumnNames(lG.ToList());
            // The first column is dropped from both tables before renaming and filtering.
            dtF.Columns.RemoveAt(0);
            dt.Columns.RemoveAt(0);
            for (int i = 0; i < dtF.Columns.Count; i++)
            {
                // Each generic slot name is replaced by its label in both ColumnName and Caption;
                // other columns keep their name and copy it into Caption.
                switch (dtF.Columns[i].ToString())
                {
                    case "STRVAL2":
                        dtF.Columns[i].ColumnName = "MARKA";
                        dtF.Columns[i].Caption = "MARKA";
                        break;
                    case "STRVAL3":
                        dtF.Columns[i].ColumnName = "ÜST GRUP";
                        dtF.Columns[i].Caption = "ÜST GRUP";
                        break;
                    case "STRVAL4":
                        dtF.Columns[i].ColumnName = "CİNSİYET";
                        dtF.Columns[i].Caption = "CİNSİYET";
                        break;
                    case "STRVAL5":
                        dtF.Columns[i].ColumnName = "GRUP";
                        dtF.Columns[i].Caption = "GRUP";
                        break;
                    case "STRVAL6":
                        dtF.Columns[i].ColumnName = "YIL";
                        dtF.Columns[i].Caption = "YIL";
                        break;
                    case "STRVAL7":
                        dtF.Columns[i].ColumnName = "AY";
                        dtF.Columns[i].Caption = "AY";
                        break;
                    case "STRVAL8":
                        dtF.Columns[i].ColumnName = "HAFTA";
                        dtF.Columns[i].Caption = "HAFTA";
                        break;
                    case "STRVAL9":
                        dtF.Columns[i].ColumnName = "MAĞAZA";
                        dtF.Columns[i].Caption = "MAĞAZA";
                        break;
                    case "STRVAL10":
                        dtF.Columns[i].ColumnName = "MAĞAZA KOD";
                        dtF.Columns[i].Caption = "MAĞAZA KOD";
                        break;
                    case "INTVAL1":
                        dtF.Columns[i].ColumnName = "SKU";
                        dtF.Columns[i].Caption = "SKU";
                        break;
                    case "INTVAL2":
                        dtF.Columns[i].ColumnName = "ADET";
                        dtF.Columns[i].Caption = "ADET";
                        break;
                    default:
                        dtF.Columns[i].Caption = dtF.Columns[i].ToString();
                        break;

                }
            }

            // Generic slots the mapping above leaves unfilled; they are dropped from both tables
            // before export.
            List<String> kullanilmayanAlanlar = new List<string>();
            kullanilmayanAlanlar.Add("ID1");
            kullanilmayanAlanlar.Add("ID2");
            kullanilmayanAlanlar.Add("ID3");
            kullanilmayanAlanlar.Add("ID4");
            kullanilmayanAlanlar.Add("ID5");
            kullanilmayanAlanlar.Add("DECVAL1");
            kullanilmayanAlanlar.Add("DECVAL2");
            kullanilmayanAlanlar.Add("DECVAL3");
            kullanilmayanAlanlar.Add("DECVAL4");
            kullanilmayanAlanlar.Add("DECVAL5");
            kullanilmayanAlanlar.Add("STRVAL11");
            kullanilmayanAlanlar.Add("STRVAL12");
            kullanilmayanAlanlar.Add("STRVAL13");
            kullanilmayanAlanlar.Add("STRVAL14");
            kullanilmayanAlanlar.Add("STRVAL15");
            kullanilmayanAlanlar.Add("INTVAL3");
            kullanilmayanAlanlar.Add("INTVAL4");
            kullanilmayanAlanlar.Add("INTVAL5");
            kullanilmayanAlanlar.Add("INTVAL6");
            kullanilmayanAlanlar.Add("INTVAL7");
            kullanilmayanAlanlar.Add("INTVAL8");
            kullanilmayanAlanlar.Add("INTVAL9");
            kullanilmayanAlanlar.Add("INTVAL10");

            // c is the header count before any removal; the i < Count check stops indexing past
            // the end once removals have shrunk the table.
            int c = dtF.Columns.Count;
            for (int i = 0; i < c; i++)
            {
                if (i < dtF.Columns.Count)
                {
                    if (kullanilmayanAlanlar.Contains(dtF.Columns[i].ColumnName))
                        dtF.Columns.RemoveAt(i);
                    if (kullanilmayanAlanlar.Contains(dt.Columns[i].ColumnName))
                    {
                        dt.Columns.RemoveAt(i);
                        // After a data column is removed, i steps back so the column that moved
                        // into position i is checked next.
                        i--;
                    }

                }

            }
            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null)
                if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                    DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
            // Writes the data table with the header table as column definitions.
            pt.DataTableExportExcel(dt,dtF,null);
        }

        /// <summary>
        /// Toggles group detail: the group field moves between the row area (detail) and the filter
        /// area (summary), and the button caption names the state the next click selects.
        /// </summary>
        private void btnGrup_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (grupDetay)
            {
                grupDetay=false;
                btnGrup.Caption = "Grup Detay";
                // In the filter area the cells add up all groups, so a cell covering several
                // groups has more than one drill-down row and ChangeCellValue refuses to edit it.
                gv.Fields["MATERIAL_ATTRIBUTE3_VAL"].Area = PivotArea.FilterArea;
            }
            else
            {
                grupDetay = true;
                btnGrup.Caption = "Grup Özet";
                gv.Fields["MATERIAL_ATTRIBUTE3_VAL"].Area = PivotArea.RowArea;
            }
        }

        /// <summary>
        /// Same workbook import as btnImport_ItemClick, but the cells go to importGrStoreCpcPlan.
        /// </summary>
        private void btnGrImport_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmImport frmI;
            OpenFileDialog dosya = new OpenFileDialog();
            DialogResult r = dosya.ShowDialog();
            if (r == DialogResult.OK)
            {
                if (DevExpress.XtraSplashScreen.SplashScreenManager.Default == null)
                    DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(Moduller.Genel.WaitForm2), true, true);

                // Run COM client

                Microsoft.Office.Interop.Excel.Application oXL = new Microsoft.Office.Interop.Excel.Application();
                Microsoft.Office.Interop.Excel.Workbooks oWBs = oXL.Workbooks;
                Microsoft.Office.Interop.Excel.Range oRange = null;
                Microsoft.Office.Interop.Excel.Workbook oWB = null;
                Microsoft.Office.Interop.Excel.Worksheet oWS = null;
                try
                {
                    oXL.Visible = false;
                    oXL.ScreenUpdating = false;
                    oXL.DisplayAlerts = false;
                    oWB = oWBs.Open(dosya.FileName,
                                          Type.Missing, Type.Missing,
                                          Type.Missing, Type.Missing,
                                          Type.Missing, Type.Missing,
                                          Type.Missing, Type.Missing,
                                          Type.Missing, Type.Missing,
                                          Type.Missing, Type.Missing,
                                          Type.Missing, Type.Missing);
                    // Only the first worksheet is read.
                    oWS = oWB.Worksheets[1];

                    oRange = oWS.get_Range("A1", Type.Missing);
                    oRange = oRange.get_End(Microsoft.Office.Interop.Excel.XlDirection.xlToRight);
                    oRange = oRange.get_End(Microsoft.Office.Interop.Excel.XlDirection.xlDown);
                    // As in the upper-group import, the block runs from A1 to the last row of the
                    // last filled header column.
                    string cellr = oRange.get_Address(false, false, Microsoft.Office.Interop.Excel.XlReferenceStyle.xlA1, Type.Missing, Type.Missing);

                    oRange = oWS.get_Range("A1", cellr);
                    Object[,] objData = oRange.Value2;
                    Funcs f = new Funcs();

                    object[][] objX = f.ToJaggedArray(objData);
                    string[] liste;
                    // The server returns the list of lines shown in the import form.
                    liste = kullanici.Servisler.getDagitimClient().importGrStoreCpcPlan(objX);
                    frmI = new FrmImport();
                    frmI.memoHata.Lines = liste;
                    frmI.ShowDialog();

                    fillBinding();
                    gv.RefreshData();

                }
                finally
                {
                    oRange = null;

                    // Excel is closed and quit only when the workbook was opened.
                    if (oWB != null)
                    {
                        oWB.Close(Type.Missing, Type.Missing, Type.Missing);
                        Marshal.ReleaseComObject(oWS);
                        Marshal.ReleaseComObject(oWB);

                        oXL.Quit();

                    }

                    oXL = null;
                }
                // Same toggle after reload as in the upper-group import: when grupDetay is true,
                // the group field ends up in the filter area.
                if (grupDetay) btnGrup.PerformClick();
                if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null)
                    if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                        DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns popupMenu1, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: creates the ribbon items, groups and pivot grid, wires the button and
        /// list handlers and places the controls; the "Filtreler" group holding blMarka is created
        /// hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKapasitePlan));
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.bbPlan = new DevExpress.XtraBars.BarButtonItem();
            this.btnImport = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.blMarka = new DevExpress.XtraBars.BarListItem();
            this.btnExcel = new DevExpress.XtraBars.BarButtonItem();
            this.blMagaza = new DevExpress.XtraBars.BarListItem();
            this.btnGrup = new DevExpress.XtraBars.BarButtonItem();
            this.btnGrImport = new DevExpress.XtraBars.BarButtonItem();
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
            this.ribbon.SearchEditItem,
            this.barButtonItem1,
            this.barButtonItem2,
            this.bbPlan,
            this.btnImport,
            this.barButtonItem3,
            this.blMarka,
            this.btnExcel,
            this.blMagaza,
            this.btnGrup,
            this.btnGrImport});
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.Margin = new System.Windows.Forms.Padding(2);
            this.ribbon.MaxItemId = 36;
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
            // bbPlan
            // 
            this.bbPlan.Caption = "Kapasite Planı Oluştur";
            this.bbPlan.Id = 15;
            this.bbPlan.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbPlan.ImageOptions.Image")));
            this.bbPlan.Name = "bbPlan";
            this.bbPlan.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbPlan_ItemClick);
            // 
            // btnImport
            // 
            this.btnImport.Caption = "Üst Grup Aktar";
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
            // blMarka
            // 
            this.blMarka.Caption = "..............";
            this.blMarka.Id = 28;
            this.blMarka.Name = "blMarka";
            this.blMarka.ListItemClick += new DevExpress.XtraBars.ListItemClickEventHandler(this.blMarka_ListItemClick);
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
            // blMagaza
            // 
            this.blMagaza.Caption = "..................................";
            this.blMagaza.Id = 33;
            this.blMagaza.Name = "blMagaza";
            this.blMagaza.ListItemClick += new DevExpress.XtraBars.ListItemClickEventHandler(this.blMagaza_ListItemClick);
            // 
            // btnGrup
            // 
            this.btnGrup.Caption = "Grup Detay";
            this.btnGrup.Id = 34;
            this.btnGrup.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnGrup.ImageOptions.Image")));
            this.btnGrup.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnGrup.ImageOptions.LargeImage")));
            this.btnGrup.Name = "btnGrup";
            this.btnGrup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGrup_ItemClick);
            // 
            // btnGrImport
            // 
            this.btnGrImport.Caption = "Grup Aktar";
            this.btnGrImport.Id = 35;
            this.btnGrImport.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnGrImport.ImageOptions.Image")));
            this.btnGrImport.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnGrImport.ImageOptions.LargeImage")));
            this.btnGrImport.Name = "btnGrImport";
            this.btnGrImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGrImport_ItemClick);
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
            this.ribbonPageGroup3.ItemLinks.Add(this.blMarka);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "Filtreler";
            this.ribbonPageGroup3.Visible = false;
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.blMagaza);
            this.ribbonPageGroup2.ItemLinks.Add(this.bbPlan);
            this.ribbonPageGroup2.ItemLinks.Add(this.btnGrup);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Sevk Limit";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.btnImport);
            this.ribbonPageGroup1.ItemLinks.Add(this.btnGrImport);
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
            // FrmKapasitePlan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1261, 588);
            this.Controls.Add(this.gv);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FrmKapasitePlan";
            this.Ribbon = this.ribbon;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Kapasite Plan";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
