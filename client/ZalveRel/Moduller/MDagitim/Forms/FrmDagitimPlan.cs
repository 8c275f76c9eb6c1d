/*
 * Shows an initial distribution plan for one season, company and main group in a pivot grid, and
 * lets the user edit its quantities and first-shipment dates. The constructor loads seasons,
 * companies, main groups and sending limits, sets the starting filter IDs and calls fillBinding.
 * fillBinding reloads the plan rows, lays out the pivot fields and fills the month, year, limit
 * and distribution captions. The ribbon list handlers and the filter dialog change season, company
 * or mid, refetch slm and run fillBinding again, so those fields must be set before each reload.
 * Pivot cell edits go back to the service one record at a time, and other buttons regenerate plan
 * quantities or move data to and from Excel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Dynamic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.Data.PivotGrid;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPivotGrid;
using ZalveRel.Moduller.Genel;
using ZalveRel.Moduller.Tanimlar.GenelTanimFormu;
using CalmeVel.EltevanServiceReferenceCL;
using ClientRepository;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraVerticalGrid;
using ZalveRel.Global;
using System.Reflection;
using Bases.Libs;
using WaitForm = DevExpress.XtraSplashScreen.WaitForm;

namespace ZalveRel.Moduller.MDagitim.Forms
{
    public partial class FrmDagitimPlan : RibbonForm
    {
        #region Değişkenler
        /// <summary>
        /// Season rows from the general service. They fill the blSezon list, and
        /// blSezon_ListItemClick maps a picked CODE back to an ID through them. fillLookUps
        /// replaces this array with a fresh copy.
        /// </summary>
        private SEASON_S[] sezonArray;
        /// <summary>
        /// Company rows. They fill blMarka, and blMarka_ListItemClick matches the picked CODE
        /// against them to get the company ID.
        /// </summary>
        private COMPANY_S[] companyArray;
        /// <summary>
        /// Sending limits for the current company, season and mid triple. They give the year list
        /// and the bsLimit caption, which is the MAX_QTY of a PERIOD_TYPE 1 row matching the month
        /// and year captions. Each handler that changes the triple refetches it.
        /// </summary>
        private SENDING_LIMIT_S[] slm;
        /// <summary>
        /// Main groups of the current season. fillBinding refetches them, blGrup_ListItemClick maps
        /// a name to an ID through them, and barButtonItem3_ItemClick loops over them.
        /// </summary>
        private MAINGROUP_S[] mgArray;
        /// <summary>
        /// The record bound to the edit or filter dialog. delete reads it from bs.
        /// </summary>
        INITIAL_DST_PLN_S item;
        /// <summary>
        /// The plan rows from the latest fillBinding. The month list, the bsDst total and the year
        /// lookup in blAy_ListItemClick all read this array. BarButtonItem1_ItemClick rebinds the
        /// grid without updating it.
        /// </summary>
        INITIAL_DST_PLN_S[] gvData;

        /// <summary>
        /// Product-life rows fetched for the Excel export.
        /// </summary>
        INITIAL_DST_PLN_S[] exData;
        FrmEditInsertForm frm;
        FrmFilterForm frmF;
        /// <summary>
        /// Source of the current record for delete and updateButton. delete treats Position -1 as
        /// having no record.
        /// </summary>
        BindingSource bs = new BindingSource();
        /// <summary>
        /// Lookup editors built by fillLookUps for the season, company and main group rows of the
        /// filter dialog. Each shows a readable member and stores the ID.
        /// </summary>
        RepositoryItemLookUpEdit lookUp1;
        RepositoryItemLookUpEdit lookUp2;
        RepositoryItemLookUpEdit lookUp3;
        /// <summary>
        /// season, company and mid form the key passed to every plan and sending-limit query. They
        /// change together only through frm_FormClosingF, and otherwise one at a time through the
        /// ribbon lists.
        /// </summary>
        private long season;
        private long company;
        private long mid;
        /// <summary>
        /// opt and sevk hold the row value and the date of the last right-clicked date cell.
        /// BarButtonItem1_ItemClick sends them to updateSevkTarih.
        /// </summary>
        private string opt;
        private DateTime sevk;
        private Islem mode;

        private Islem Mode
        {
            get { return mode; }
            set { mode = value; }
        }

        /// <summary>
        /// Shared user context. It supplies the service clients and the user ID sent with imports.
        /// </summary>
        ZalveRel.Moduller.Giris.Kullanici kullanici = ZalveRel.Moduller.Giris.Kullanici.Instance;

        private RepositoryItemSpinEdit ri1 = new RepositoryItemSpinEdit();
        private RepositoryItemSpinEdit ri2 = new RepositoryItemSpinEdit();
        private RepositoryItemSpinEdit ri3 = new RepositoryItemSpinEdit();
        /// <summary>
        /// ri4 is the spin editor fillBinding assigns to INI_PLN_QTY. Its editor type name
        /// "SpinEdit" sends its edits to ChangeCellValue.
        /// </summary>
        private RepositoryItemSpinEdit ri4 = new RepositoryItemSpinEdit();
        /// <summary>
        /// Date editor for START_DATE. gv_EditValueChanged sends its "DateEdit" edits to
        /// ChangeCellDateValue.
        /// </summary>
        private RepositoryItemDateEdit ri5 = new RepositoryItemDateEdit();

        /// <summary>
        /// Column and row index of the last right-clicked date cell, recorded by gv_MouseClick.
        /// </summary>
        private int cIndex = 0;
        private int rIndex = 0;
        /// <summary>
        /// Set true only when a right-click produced both a date and a row value.
        /// </summary>
        private bool sevkSecili = false;
        /// <summary>
        /// Set to EVET once the filter dialog closes with a confirmed choice.
        /// </summary>
        public ClientRepository.Secim secim = ClientRepository.Secim.HAYIR;


        #endregion

        #region Constructor        

        /// <summary>
        /// The order matters. InitializeComponent creates the controls, the pivot events are hooked
        /// next, and only then are the service data loaded and fillBinding called, since it writes
        /// to those controls.
        /// </summary>
        public FrmDagitimPlan()
        {          
            this.InitializeComponent();
            this.gv.OptionsSelection.MultiSelect = true;
            this.gv.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gv_MouseClick);
            this.gv.EditValueChanged += gv_EditValueChanged;
            this.gv.CustomCellValue += gv_CustomCellValue;
            // A new button instance replaces the designer one and is linked to popupMenu1. The
            // click handler below is attached to this new instance.
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu1.ItemLinks.Add(this.barButtonItem1);
            this.popupMenu1.Name = "popupMenu1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItem1_ItemClick);
            // Today's date with no time part, used to find the season that contains today.
            var bugun = new DateTime(DateTime.Now.Year, DateTime.Now.Month,
                DateTime.Now.Day);
            #region Mevcut SEASON/COMAPNY/MASTER_ID ler alınıyor

            // A wait form is shown only when no splash screen is already active. The matching
            // close is at the end of the constructor.
            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default == null)
                SplashScreenManager.ShowForm(typeof(ZalveRel.Moduller.Genel.WaitForm2), true, true);

            sezonArray = kullanici.Servisler.getGenelClient().getSeasonList();
            // Takes the last season whose STARTDATE is before today and whose ENDDATE is after it,
            // with both bounds strict. Last throws InvalidOperationException when no season spans
            // today, so the form then fails to construct.
            season = sezonArray.Where(p => p.STARTDATE < bugun && p.ENDDATE > bugun).Select(p => p.ID).Last();

            companyArray = kullanici.Servisler.getGenelClient().getCompanyList();
            // Starting company ID until the user picks another. The blMarka caption below is
            // looked up from it.
            company = 2;

            mgArray = kullanici.Servisler.getGenelClient().getMaingroupListbySeason(season);
            // Starting main group ID. The blGrup caption is looked up from it, and it is null when
            // no group of the season has this ID.
            mid = 19;

            // Fetched before fillBinding because fillBinding reads slm for the year list and the
            // limit caption.
            slm = kullanici.Servisler.getDagitimClient().getSendingLimit(company, season, mid);

            #endregion

            #region BarItem Captions Internal

            blSezon.Strings.Clear();
            // Codes are made distinct, so two seasons sharing a CODE appear once.
            // blSezon_ListItemClick then maps such a code to the first matching ID.
            blSezon.Strings.AddRange(sezonArray.Select(p => p.CODE).Distinct().ToArray());
            blSezon.Caption = sezonArray.Where(p => p.ID == season).Select(p => p.CODE).FirstOrDefault();


            blMarka.Strings.Clear();
            blMarka.Strings.AddRange(companyArray.Select(p => p.CODE).Distinct().ToArray());
            blMarka.Caption = companyArray.Where(p => p.ID == company).Select(p => p.CODE).FirstOrDefault();

            blGrup.Strings.Clear();
            blGrup.Strings.AddRange(mgArray.Select(p => p.NAME).Distinct().ToArray());
            blGrup.Caption = mgArray.Where(p => p.ID == mid).Select(p => p.NAME).FirstOrDefault();
            #endregion

            // Loads the plan for the starting triple and lays out the pivot.
            fillBinding();
            gv.RefreshData();

            // Closes the wait form only if a splash manager exists and its form is visible.
            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null)
            {
                if (SplashScreenManager.Default.IsSplashFormVisible == true)
                {
                    SplashScreenManager.CloseForm();
                }
            }
        }



        #endregion

        #region Metodlar



        /// <summary>
        /// Handles the popup item for a date cell. It sends the captured date and row value to
        /// updateSevkTarih, then rebinds the grid to a fresh plan.
        /// </summary>
        private void BarButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Runs only when the latest right-click set sevkSecili, sevk and opt.
            if (sevkSecili)
            {
                kullanici.Servisler.getDagitimClient().updateSevkTarih(sevk, opt);
                // The new array goes straight to gv.DataSource. gvData and the bsDst caption keep
                // their earlier values until the next fillBinding.
                gv.DataSource = kullanici.Servisler.getDagitimClient().getInitialDstPln(season, company, mid);

                gv.Refresh();

            }

        }

        private void gv_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // sevkSecili is cleared on every click, so the popup action only acts on the date cell
            // picked by the latest right-click.
            sevkSecili = false;
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                PivotCellEventArgs cellArgs;

                // A hit test on the click point. Only data cells pass the check below, not headers
                // or empty space.
                PivotGridHitInfo ht = ((PivotGridControl)sender).CalcHitInfo(new Point(e.X, e.Y));
                if (ht.HitTest == PivotGridHitTest.Cell)
                {
                    cellArgs = ht.CellInfo;
                    // This matches the field Caption, not its FieldName. fillBinding sets the
                    // START_DATE caption to "ILK_SEVK_TARIHI", so both places must change
                    // together.
                    if (cellArgs.DataField.Caption == "ILK_SEVK_TARIHI")
                    {
                        popupMenu1.ShowPopup(((PivotGridControl)sender).PointToScreen(new Point(e.X, e.Y)));
                        ((PivotGridControl)sender).Cells.FocusedCell = new Point(ht.CellInfo.ColumnIndex, ht.CellInfo.RowIndex);

                        cIndex = ht.CellInfo.ColumnIndex;
                        rIndex = ht.CellInfo.RowIndex;

                        // The date and row value are captured only while STORE_GROUP is in the
                        // column area. fillBinding places it in the filter area, so the user has
                        // to drag it there first.
                        if (gv.Fields["STORE_GROUP"].IsColumn)
                        {
                            // Parses the shown text under the current culture. The cell format set
                            // in fillBinding is dd.MM.yyyy.
                            sevk = Convert.ToDateTime(cellArgs.DisplayText);
                            PivotGridField optField = cellArgs.RowField;
                            // opt is the value of the cell's row field. In the default layout
                            // OPTION_NAME is the only row field.
                            opt = cellArgs.GetFieldValue(optField).ToString();
                            sevkSecili = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Left empty, so cell values are shown as the pivot computes them.
        /// </summary>
        private void gv_CustomCellValue(object sender, PivotCellValueEventArgs e)
        {
        }

        /// <summary>
        /// Builds lookup editors for the filter dialog. It refetches seasons, companies and the
        /// main groups of the current season, and each editor shows a name or code while storing
        /// the ID.
        /// </summary>
        private void fillLookUps()
        {
            lookUp1 = new RepositoryItemLookUpEdit();
            sezonArray = kullanici.Servisler.getGenelClient().getSeasonList();
            lookUp1.DataSource = sezonArray;
            lookUp1.DisplayMember = "CODE";
            lookUp1.ValueMember = "ID";
            lookUp1.PopulateColumns();
            // PopulateColumns makes one column per property. Columns 2 to 6 are hidden so only the
            // first two stay visible, which needs the season type to have at least seven columns.
            for (int i = 2; i < 7; i++)
            {
                lookUp1.Columns[i].Visible = false;
            }

            lookUp2 = new RepositoryItemLookUpEdit();
            companyArray = kullanici.Servisler.getGenelClient().getCompanyList();
            lookUp2.DataSource = companyArray;
            lookUp2.DisplayMember = "NAME";
            lookUp2.ValueMember = "ID";
            lookUp2.PopulateColumns();
            // Hides only column 2 of the company lookup.
            for (int i = 2; i < 3; i++)
            {
                lookUp2.Columns[i].Visible = false;
            }

            lookUp3 = new RepositoryItemLookUpEdit();
            mgArray = kullanici.Servisler.getGenelClient().getMaingroupListbySeason(season);
            lookUp3.DataSource = mgArray;
            lookUp3.DisplayMember = "NAME";
            lookUp3.ValueMember = "ID";
            lookUp3.PopulateColumns();
        }

        /// <summary>
        /// Reloads the plan for the current triple and lays out the pivot. The order is: year list
        /// and groups, the limit caption, plan rows, the month list and distribution total, then
        /// the field layout and the month filter. Any exception shows a message box, and
        /// gridColSettings still runs afterwards.
        /// </summary>
        public void fillBinding()
        {
            try
            {
                #region BarItem Captions Internal

                blYil.Strings.Clear();
                // Years come from slm, but the caption is always set to the current calendar year,
                // even when that year is not in the list.
                blYil.Strings.AddRange(slm.Select(p => p.YEAR_NAME).Distinct().ToArray());
                blYil.Caption = DateTime.Now.Year.ToString();

                mgArray = kullanici.Servisler.getGenelClient().getMaingroupListbySeason(season);
                // The group caption is saved and restored, so refilling the list for a new season
                // keeps the shown name even if that season has no such group.
                string g = blGrup.Caption;
                blGrup.Strings.Clear();
                blGrup.Strings.AddRange(mgArray.Select(p => p.NAME).Distinct().ToArray());
                blGrup.Caption = g;
                #endregion

                #region BarItem Captions External

                // The limit is the MAX_QTY of the first slm row with PERIOD_TYPE 1 whose month and
                // year match the captions, or 0 when none does. blAy still holds the previous
                // month here, because it is reset further down.
                bsLimit.Caption = slm.Where(p => p.MONTH_NAME == blAy.Caption && p.YEAR_NAME == blYil.Caption && p.PERIOD_TYPE == 1).Select(p => p.MAX_QTY).DefaultIfEmpty(0).FirstOrDefault().ToString();
                #endregion

                gvData = kullanici.Servisler.getDagitimClient().getInitialDstPln(season, company, mid);

                bsDst.Caption = gvData.Where(p => p.MONTH_NAME == blAy.Caption).Select(p => p.INI_PLN_QTY).DefaultIfEmpty(0).Sum().ToString();

                // The data source must be set before RetrieveFields, which builds the fields from
                // its element properties.
                gv.DataSource = gvData;
				#region BarItem Captions External

				blAy.Strings.Clear();
                // Unlike frm_FormClosingF, the month list here comes from the plan rows, so it
                // only offers months that have plan data.
                blAy.Strings.AddRange(gvData.Select(p => p.MONTH_NAME).Distinct().ToArray());
                // The caption is the current month's full name in Turkish. MONTH_NAME values must
                // use the same spelling, or the totals become 0 and the filter below hides every
                // row.
                blAy.Caption = DateTime.Now.ToString("MMMM", CultureInfo.CreateSpecificCulture("tr"));

                bsDst.Caption = gvData.Where(p => p.MONTH_NAME == blAy.Caption).Select(p => p.INI_PLN_QTY).DefaultIfEmpty(0).Sum().ToString();
                #endregion
                // RetrieveFields rebuilds the fields, so every setting below is reapplied on each
                // reload. A name missing from INITIAL_DST_PLN_S makes its line throw, and the
                // catch reports it.
                gv.RetrieveFields();
                gv.Fields["OPTION_NAME"].Area = PivotArea.RowArea;
                gv.Fields["OPTION_NAME"].Caption = "MODEL_RENK";
                gv.Fields["STORE_GROUP"].Area = PivotArea.FilterArea;
                gv.Fields["STORE_GROUP"].Caption = "MAGAZA";
                gv.Fields["START_DATE"].Area = PivotArea.DataArea;
                // With the Max summary, a cell covering several records shows the latest date. The
                // caption set two lines below is what gv_MouseClick checks for.
                gv.Fields["START_DATE"].SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Max;
                gv.Fields["START_DATE"].FieldEdit = ri5;
                gv.Fields["START_DATE"].Caption = "ILK_SEVK_TARIHI";
                gv.Fields["START_DATE"].CellFormat.FormatType = FormatType.Custom;
                gv.Fields["START_DATE"].CellFormat.FormatString = "dd.MM.yyyy";
                gv.Fields["MIN_QTY"].Area = PivotArea.DataArea;
                gv.Fields["MIN_QTY"].Caption = "MIN ADET";
                gv.Fields["MAX_QTY"].Area = PivotArea.DataArea;
                gv.Fields["MAX_QTY"].Caption = "MAX ADET";
                gv.Fields["SEASON"].Area = PivotArea.FilterArea;
                gv.Fields["SEASON"].Caption = "SEZON";
                gv.Fields["MONTH_NAME"].Area = PivotArea.FilterArea;
                gv.Fields["MONTH_NAME"].Caption = "AY";

                gv.Fields["ORDER_QTY"].Area = PivotArea.DataArea;
                // The stock and order quantities use Max, while MIN_QTY, MAX_QTY and INI_PLN_QTY
                // keep the default summary.
                gv.Fields["ORDER_QTY"].SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Max;
                gv.Fields["ORDER_QTY"].Caption = "SİPARİŞ ADET";
                gv.Fields["STR_QTY"].Area = PivotArea.DataArea;
                gv.Fields["STR_QTY"].SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Max;
                gv.Fields["STR_QTY"].Caption = "MAĞAZA ADET";
                gv.Fields["INV_QTY"].Area = PivotArea.DataArea;
                gv.Fields["INV_QTY"].SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Max;
                gv.Fields["INV_QTY"].Caption = "DEPO ADET";
                gv.Fields["NS_INV_QTY"].Area = PivotArea.DataArea;
                gv.Fields["NS_INV_QTY"].SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Max;
                gv.Fields["NS_INV_QTY"].Caption = "SEZON DIŞI ADET";
                gv.Fields["INI_PLN_QTY"].Area = PivotArea.DataArea;
                // The spin editor makes distribution cells editable. ChangeCellValue writes them
                // back.
                gv.Fields["INI_PLN_QTY"].FieldEdit = ri4;
                gv.Fields["INI_PLN_QTY"].Caption = "DAGITIM ADET";

                // Key and technical columns are hidden from the field list but stay in the
                // drill-down rows that the edit methods read.
                gv.Fields["ID"].Visible = false;
                gv.Fields["CODE"].Visible = false;
                gv.Fields["NAME"].Visible = false;
                gv.Fields["MATERIAL_ENUM_MASTER_ID"].Visible = false;
                gv.Fields["ACCOUNT_ENUM_MASTER_ID"].Visible = false;
                gv.Fields["MATERIAL_ENUM_VALUE_ID"].Visible = false;
                gv.Fields["ACCOUNT_ENUM_VALUE_ID"].Visible = false;
                gv.Fields["END_DATE"].SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Max;
                gv.Fields["END_DATE"].Visible = false;
                gv.Fields["SEASON_ID"].Visible = false;

                // Totals are hidden. A total covers many records, and the edit methods reject such
                // cells anyway.
                gv.OptionsView.HideAllTotals();
                gv.BestFit();

                // Includes only the captioned month in the MONTH_NAME filter. The same block is
                // repeated after each reload so the pivot matches the captions.
                PivotGridFieldFilterValues filterValues = new PivotGridFieldFilterValues(gv.Fields["MONTH_NAME"]);
                List<object> objects = new List<object>();
                objects.Add(blAy.Caption);
                filterValues.SetValues(objects, PivotFilterType.Included, false);
                gv.Fields["MONTH_NAME"].FilterValues = filterValues;

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "HATA", MessageBoxButtons.OK);
            }
            gridColSettings();
        }

        /// <summary>
        /// Sends an edit to the quantity or date writer by editor type name. e.Value is the value
        /// before the edit and e.Editor.EditValue the value after it.
        /// </summary>
        private void gv_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
            if (e.Editor.EditorTypeName == "SpinEdit")
            {
                // Negative quantities are not sent to the service.
                if (Convert.ToInt32(e.Editor.EditValue) >= 0) 
                    ChangeCellValue(e, Convert.ToDecimal(e.Value), Convert.ToInt32(e.Editor.EditValue));
            }
            if (e.Editor.EditorTypeName == "DateEdit")
            {
                ChangeCellDateValue(e, Convert.ToDateTime(e.Value), Convert.ToDateTime(e.Editor.EditValue));
            }
        }

        private void ChangeCellDateValue(EditValueChangedEventArgs e, DateTime oldValue, DateTime newValue)
        {
            PivotDrillDownDataSource drillDataSource = e.CreateDrillDownDataSource();
            // A date edit is accepted only when the cell stands for at most one record.
            if (drillDataSource.RowCount > 1)
            {
                MessageBox.Show("Pivot Giriş için uygun değil", "HATA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {
                // After the check above the loop runs at most once, and not at all when the cell
                // has no record.
                int i = 0;
                while (i < drillDataSource.RowCount)
                {
                    try
                    {
                        // Rebuilds the whole record from the drill-down columns and replaces only
                        // START_DATE. The direct casts need the exact column types, so a null or a
                        // different numeric type throws, and the catch shows it before anything in
                        // the grid changes.
                        INITIAL_DST_PLN_S exData = new INITIAL_DST_PLN_S();

                        exData.ID = (long)drillDataSource[i]["ID"];
                        exData.CODE = (string)drillDataSource[i]["CODE"];
                        exData.NAME = (string)drillDataSource[i]["NAME"];
                        exData.COMPANY_ID = (long)drillDataSource[i]["COMPANY_ID"];
                        exData.SEASON_ID = (long)drillDataSource[i]["SEASON_ID"];
                        exData.MATERIAL_ENUM_MASTER_ID = (long)drillDataSource[i]["MATERIAL_ENUM_MASTER_ID"];
                        exData.ACCOUNT_ENUM_MASTER_ID = (long)drillDataSource[i]["ACCOUNT_ENUM_MASTER_ID"];
                        exData.MATERIAL_ENUM_VALUE_ID = (long)drillDataSource[i]["MATERIAL_ENUM_VALUE_ID"];
                        exData.ACCOUNT_ENUM_VALUE_ID = (long)drillDataSource[i]["ACCOUNT_ENUM_VALUE_ID"];
                        exData.MIN_QTY = (Int32)drillDataSource[i]["MIN_QTY"];
                        exData.MAX_QTY = (Int32)drillDataSource[i]["MAX_QTY"];
                        exData.ORDER_QTY = (Int32)drillDataSource[i]["ORDER_QTY"];
                        exData.INI_PLN_QTY = (Int32)drillDataSource[i]["INI_PLN_QTY"];

                        exData.START_DATE = Convert.ToDateTime(newValue);
                        exData.END_DATE = Convert.ToDateTime(drillDataSource[i]["END_DATE"]);
                        kullanici.Servisler.getDagitimClient().updateInitialDstPln(exData);

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "HATA", MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        return;
                    }

                    // The grid copy is updated only after the service call succeeds.
                    drillDataSource[i][e.DataField] = Convert.ToDateTime(newValue);

                    // MONTH_NAME is reset from the calendar service for the new date, so the row
                    // moves into that month's filter bucket. It becomes null when the calendar
                    // returns no row.
                    drillDataSource[i]["MONTH_NAME"] =
                        kullanici.Servisler.getGenelClient()
                            .getCalendar(Convert.ToDateTime(newValue)).Select(p => p.MONTH_NAME).FirstOrDefault();

                    i++;
                }
            }
        }

        private void ChangeCellValue(EditValueChangedEventArgs e, decimal oldValue, decimal newValue)
        {
            PivotDrillDownDataSource drillDataSource = e.CreateDrillDownDataSource();
            // A pivot cell can aggregate several source records. An edit is accepted only when the
            // cell maps to exactly one record, because the value is written back to that single
            // record; an empty cell has none to take it.
            if (drillDataSource.RowCount != 1)
            {
                MessageBox.Show("Pivot Giriş için uygun değil", "HATA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {
                decimal diff = newValue - oldValue;
                // With its one source row, percent is the relative change later applied to the
                // stored cell value. Example: old 10, new 15 gives diff 5 and percent 0.5, so the
                // cell becomes 10 × 1.5 = 15. When the old value is 0, diff equals new, and
                // percent becomes the new value divided by the row count. Example: old 0, new 8,
                // one row gives percent 8.
                decimal percent = diff == newValue
                    ? diff / drillDataSource.RowCount
                    : diff / oldValue;
                for (int i = 0; i < drillDataSource.RowCount; i++)
                {
                    // Read before this row is written, so it is the stored value that the percent
                    // is applied to.
                    decimal oldEditorValue = Convert.ToDecimal(drillDataSource[i][e.DataField]);

                    try
                    {
                        INITIAL_DST_PLN_S exData = new INITIAL_DST_PLN_S();

                        exData.ID = (long)drillDataSource[i]["ID"];
                        exData.CODE = (string)drillDataSource[i]["CODE"];
                        exData.NAME = (string)drillDataSource[i]["NAME"];
                        exData.COMPANY_ID = (long)drillDataSource[i]["COMPANY_ID"];
                        exData.SEASON_ID = (long)drillDataSource[i]["SEASON_ID"];
                        exData.MATERIAL_ENUM_MASTER_ID = (long)drillDataSource[i]["MATERIAL_ENUM_MASTER_ID"];
                        exData.ACCOUNT_ENUM_MASTER_ID = (long)drillDataSource[i]["ACCOUNT_ENUM_MASTER_ID"];
                        exData.MATERIAL_ENUM_VALUE_ID = (long)drillDataSource[i]["MATERIAL_ENUM_VALUE_ID"];
                        exData.ACCOUNT_ENUM_VALUE_ID = (long)drillDataSource[i]["ACCOUNT_ENUM_VALUE_ID"];
                        exData.START_DATE = Convert.ToDateTime(drillDataSource[i]["START_DATE"]);
                        exData.END_DATE = Convert.ToDateTime(drillDataSource[i]["END_DATE"]);

                        exData.MIN_QTY = (Int32)drillDataSource[i]["MIN_QTY"];
                        exData.MAX_QTY = (Int32)drillDataSource[i]["MAX_QTY"];
                        exData.ORDER_QTY = (Int32)drillDataSource[i]["ORDER_QTY"];

                        // Only an INI_PLN_QTY edit sends the typed value. For other spin fields
                        // the stored INI_PLN_QTY is sent, and the new value reaches only the grid
                        // copy below.
                        if (e.DataField.FieldName == "INI_PLN_QTY")
                        {
                            exData.INI_PLN_QTY = (Int32)newValue;
                        }
                        else
                        {
                            exData.INI_PLN_QTY = (Int32)drillDataSource[i]["INI_PLN_QTY"];
                        }
                        kullanici.Servisler.getDagitimClient().updateInitialDstPln(exData);

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "HATA", MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        return;
                    }

                    // The grid copy is written only after the service update succeeded, so a
                    // failed update leaves the old cell value. The value is rounded before the cast
                    // to int. On the zero branch, percent already holds the absolute new value.
                    drillDataSource[i][e.DataField] = (int)Math.Round(oldEditorValue == decimal.Zero
                        ? percent
                        : oldEditorValue * (decimal.One + percent));
                    // The total is recomputed from the array bound to the grid, filtered by the
                    // month caption. After BarButtonItem1_ItemClick that array differs from
                    // gvData.
                    bsDst.Caption = ((INITIAL_DST_PLN_S[])gv.DataSource).Where(p => p.MONTH_NAME == blAy.Caption).Select(p => p.INI_PLN_QTY).DefaultIfEmpty(0).Sum().ToString();
                }
            }
        }

        public void delete()
        {


            #region 
            // Reads the record under bs. Position -1 means there is no current record, and the
            // method returns without asking.
            item = null;

            if (!(bs.Position == -1))
                item = (INITIAL_DST_PLN_S)bs.Current;
            else
                return;

            // The confirmation shows the record ID, and only Yes goes on.
            DialogResult result = MessageBox.Show("'" + item.ID.ToString() + " kaydını silmek istediğinizden emin misiniz ?", "Sil",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                try
                {
                    MessageBox.Show("Urun Sezon silme metodu henüz yazılmadı.");
                    fillBinding();
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message, "HATA !", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
            #endregion
        }

        /// <summary>
        /// Opens the edit dialog in INSERT mode, bound to a new empty record. ShowDialog blocks
        /// until it closes. vGridColSettings is called here and again on Shown, because the grid
        /// may have no rows before it is shown.
        /// </summary>
        public void insert()
        {
            Mode = Islem.INSERT;
            frm = new FrmEditInsertForm(Mode, getFormCaption());
            item = new INITIAL_DST_PLN_S();
            frm.bindingSource1.DataSource = item;
            frm.FormClosing += frm_FormClosing;
            frm.Shown += frm_Shown;
            vGridColSettings(frm.vGridControl1);
            frm.ShowDialog();
        }

        /// <summary>
        /// Opens the filter dialog bound to a new empty record. frm_FormClosingF reads the picked
        /// IDs back from that same record.
        /// </summary>
        public void filter()
        {
            frmF = new FrmFilterForm("Filtreler");
            item = new INITIAL_DST_PLN_S();
            frmF.bindingSource1.DataSource = item;
            frmF.FormClosing += frm_FormClosingF;
            frmF.Shown += frm_ShownF;
            frmF.ShowDialog();

        }

        /// <summary>
        /// Binds bs.Current directly in EDIT mode, so changes in the dialog go straight into that
        /// object.
        /// </summary>
        public void updateButton()
        {
            Mode = Islem.EDIT;
            frm = new FrmEditInsertForm(Mode, getFormCaption());
            item = (INITIAL_DST_PLN_S)bs.Current;
            frm.bindingSource1.DataSource = item;
            frm.FormClosing += frm_FormClosing;
            frm.Shown += frm_Shown;
            vGridColSettings(frm.vGridControl1);
            frm.ShowDialog();
        }

        /// <summary>
        /// Reapplies the row settings once the dialog's rows exist.
        /// </summary>
        private void frm_Shown(object sender, EventArgs e)
        {
            frm = sender as FrmEditInsertForm;
            vGridColSettings(frm.vGridControl1);
        }

        /// <summary>
        /// Sets up the filter rows and their lookup editors after the dialog is shown.
        /// </summary>
        private void frm_ShownF(object sender, EventArgs e)
        {
            frmF = sender as FrmFilterForm;
            vGridFColSettings(frmF.vGridControl1);
        }

        private void frm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Applies the filter dialog's choice. A HAYIR result leaves everything as it was;
        /// otherwise the triple is replaced, slm is refetched and the plan is reloaded.
        /// </summary>
        private void frm_FormClosingF(object sender, FormClosingEventArgs e)
        {
            frmF = sender as FrmFilterForm;
            if (frmF.secim == ClientRepository.Secim.HAYIR) { return; }
            secim = ClientRepository.Secim.EVET;

            #region Mevcut SEASON/COMAPNY/MASTER_ID ler alınıyor ve BarItem ları dolduruluyor

            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default == null)
                SplashScreenManager.ShowForm(typeof(ZalveRel.Moduller.Genel.WaitForm2), true, true);

            // IDs the user did not pick stay at the long default of 0. The blSezon, blMarka and
            // blGrup captions are not changed here.
            INITIAL_DST_PLN_S fltr = (INITIAL_DST_PLN_S)frmF.bindingSource1.DataSource;
            
            season = fltr.SEASON_ID;            

            company = fltr.COMPANY_ID;            

            mid = fltr.MAINGROUP_ID;
            
            slm = kullanici.Servisler.getDagitimClient().getSendingLimit(company, season, mid);

            blYil.Strings.Clear();
            blYil.Strings.AddRange(slm.Select(p => p.YEAR_NAME).Distinct().ToArray());
            blYil.Caption = DateTime.Now.Year.ToString();
			#endregion
			#region BarItem Captions External

			blAy.Strings.Clear();
			// fillBinding below refills blYil and blAy and their captions from its own data.
			blAy.Strings.AddRange(slm.Select(p => p.MONTH_NAME).Distinct().ToArray());
			blAy.Caption = DateTime.Now.ToString("MMMM", CultureInfo.CreateSpecificCulture("tr"));

            bsLimit.Caption = slm.Where(p => p.MONTH_NAME == blAy.Caption && p.YEAR_NAME == blYil.Caption && p.PERIOD_TYPE == 1).Select(p => p.MAX_QTY).DefaultIfEmpty(0).FirstOrDefault().ToString();
            #endregion
            fillBinding();
            gv.RefreshData();

            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null)
            {
                if (SplashScreenManager.Default.IsSplashFormVisible == true)
                {
                    SplashScreenManager.CloseForm();
                }
            }
        }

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
        /// Title passed to the edit dialog by insert and updateButton.
        /// </summary>
        public string getFormCaption()
        {
            return " ÜRÜN BEDEN TANIM";
        }

        /// <summary>
        /// Works only in INSERT or EDIT mode and when the grid has rows. It needs a row named
        /// rowID, which it makes read-only and moves to the top.
        /// </summary>
        public void vGridColSettings(VGridControl grid)
        {
            if (Mode == Islem.INSERT || Mode == Islem.EDIT)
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
        /// Needs rows named rowSEASON_ID, rowCOMPANY_ID and rowMAINGROUP_ID and at least 21 rows in
        /// all. The three filter rows are moved to indexes 0 to 2 before rows 3 to 20 are hidden,
        /// so they stay visible.
        /// </summary>
        public void vGridFColSettings(VGridControl grid)
        {

            if (grid.Rows.Count != 0)
            {
                grid.BestFit();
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
                for (int i = 3; i < 21; i++)
                {
                    grid.Rows[i].Visible = false;
                }
            }
        }

        #endregion

        private void btnFiltre_ItemClick(object sender, ItemClickEventArgs e)
        {                      
        }

        /// <summary>
        /// Closes the form.
        /// </summary>
        private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// Switches to the picked month. It refetches slm, updates the month and year captions,
        /// recomputes the limit and distribution totals and reapplies the month filter, without
        /// reloading the plan.
        /// </summary>
        private void blAy_ListItemClick(object sender, ListItemClickEventArgs e)
        {
            slm = kullanici.Servisler.getDagitimClient().getSendingLimit(company, season, mid);
            blAy.Caption = (e.Item as BarListItem).Strings[e.Index];
            List<INITIAL_DST_PLN_S> selectedMonth = gvData.Where(p => p.MONTH_NAME == blAy.Caption).ToList();
            // The year is the year of the earliest START_DATE among the month's rows. If a month's
            // rows span two years, the earlier one wins. Min throws when the month has no rows in
            // gvData, but the list is built from gvData.
            blYil.Caption = selectedMonth.Select(p => p.START_DATE).Min().Year.ToString();
            bsLimit.Caption = slm.Where(p => p.MONTH_NAME == blAy.Caption && p.YEAR_NAME == blYil.Caption && p.PERIOD_TYPE == 1).Select(p => p.MAX_QTY).DefaultIfEmpty(0).FirstOrDefault().ToString();
            bsDst.Caption = gvData.Where(p => p.MONTH_NAME == blAy.Caption).Select(p => p.INI_PLN_QTY).DefaultIfEmpty(0).Sum().ToString();

            PivotGridFieldFilterValues filterValues = new PivotGridFieldFilterValues(gv.Fields["MONTH_NAME"]);
            List<object> objects = new List<object>();
            objects.Add(blAy.Caption);
            filterValues.SetValues(objects, PivotFilterType.Included, false);
            gv.Fields["MONTH_NAME"].FilterValues = filterValues;
        }

        /// <summary>
        /// Asks the service to recalculate plan quantities for the current triple, then reloads the
        /// plan.
        /// </summary>
        private void bbPlan_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default == null)
                SplashScreenManager.ShowForm(typeof(ZalveRel.Moduller.Genel.WaitForm2), true, true);

            // Looks up the calendar period ID from the year and month captions, so both must hold
            // values the service knows.
            long PERIOD_ID = kullanici.Servisler.getGenelClient().getCid(blYil.Caption, blAy.Caption);
            kullanici.Servisler.getDagitimClient().update_IniPlnQty(company, season, mid, PERIOD_ID);

            fillBinding();
            gv.RefreshData();

            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null)
            {
                if (SplashScreenManager.Default.IsSplashFormVisible == true)
                {
                    SplashScreenManager.CloseForm();
                }
            }
        }

        /// <summary>
        /// Switches season. The code maps to the first matching ID, or 0 when none matches, and
        /// then slm is refetched before fillBinding reads it.
        /// </summary>
        private void blSezon_ListItemClick(object sender, ListItemClickEventArgs e)
        {
            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default == null)
                SplashScreenManager.ShowForm(typeof(ZalveRel.Moduller.Genel.WaitForm2), true, true);

            blSezon.Caption = (e.Item as BarListItem).Strings[e.Index];
            season = sezonArray.Where(p => p.CODE == blSezon.Caption).Select(p => p.ID).FirstOrDefault();
            slm = kullanici.Servisler.getDagitimClient().getSendingLimit(company, season, mid);
            fillBinding();
            gv.RefreshData();
            #region BarItem Captions External

      
            // Recomputed after fillBinding from the same slm and gvData, so the values match what
            // fillBinding set.
            bsLimit.Caption = slm.Where(p => p.MONTH_NAME == blAy.Caption && p.YEAR_NAME == blYil.Caption && p.PERIOD_TYPE == 1).Select(p => p.MAX_QTY).DefaultIfEmpty(0).FirstOrDefault().ToString();
            bsDst.Caption = gvData.Where(p => p.MONTH_NAME == blAy.Caption).Select(p => p.INI_PLN_QTY).DefaultIfEmpty(0).Sum().ToString();
            #endregion

            PivotGridFieldFilterValues filterValues = new PivotGridFieldFilterValues(gv.Fields["MONTH_NAME"]);
            List<object> objects = new List<object>();
            objects.Add(blAy.Caption);
            filterValues.SetValues(objects, PivotFilterType.Included, false);
            gv.Fields["MONTH_NAME"].FilterValues = filterValues;

            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null)
            {
                if (SplashScreenManager.Default.IsSplashFormVisible == true)
                {
                    SplashScreenManager.CloseForm();
                }
            }
        }

        /// <summary>
        /// Switches company by CODE, in the same order as the season handler: map to an ID, refetch
        /// slm, then reload.
        /// </summary>
        private void blMarka_ListItemClick(object sender, ListItemClickEventArgs e)
        {
            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default == null)
                SplashScreenManager.ShowForm(typeof(ZalveRel.Moduller.Genel.WaitForm2), true, true);

            blMarka.Caption = (e.Item as BarListItem).Strings[e.Index];
            company = companyArray.Where(p => p.CODE == blMarka.Caption).Select(p => p.ID).FirstOrDefault();
            slm = kullanici.Servisler.getDagitimClient().getSendingLimit(company, season, mid);
            fillBinding();
			#region BarItem Captions External

            gv.RefreshData();
            
			bsLimit.Caption = slm.Where(p => p.MONTH_NAME == blAy.Caption && p.YEAR_NAME == blYil.Caption && p.PERIOD_TYPE == 1).Select(p => p.MAX_QTY).DefaultIfEmpty(0).FirstOrDefault().ToString();
			bsDst.Caption = gvData.Where(p => p.MONTH_NAME == blAy.Caption).Select(p => p.INI_PLN_QTY).DefaultIfEmpty(0).Sum().ToString();
			#endregion


			PivotGridFieldFilterValues filterValues = new PivotGridFieldFilterValues(gv.Fields["MONTH_NAME"]);
			List<object> objects = new List<object>();
			objects.Add(blAy.Caption);
			filterValues.SetValues(objects, PivotFilterType.Included, false);
			gv.Fields["MONTH_NAME"].FilterValues = filterValues;

			if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null)
			{
				if (SplashScreenManager.Default.IsSplashFormVisible == true)
				{
					SplashScreenManager.CloseForm();
				}
			}
		}

		/// <summary>
		/// Switches main group by NAME, using mgArray, which fillBinding refetches for the current
		/// season. The first group with that name gives the ID.
		/// </summary>
		private void blGrup_ListItemClick(object sender, ListItemClickEventArgs e)
		{
			if (DevExpress.XtraSplashScreen.SplashScreenManager.Default == null)
				SplashScreenManager.ShowForm(typeof(ZalveRel.Moduller.Genel.WaitForm2), true, true);

			blGrup.Caption = (e.Item as BarListItem).Strings[e.Index];
			mid = mgArray.Where(p => p.NAME == blGrup.Caption).Select(p => p.ID).FirstOrDefault();
			slm = kullanici.Servisler.getDagitimClient().getSendingLimit(company, season, mid);
			fillBinding();
			gv.RefreshData();


            PivotGridFieldFilterValues filterValues = new PivotGridFieldFilterValues(gv.Fields["MONTH_NAME"]);
            List<object> objects = new List<object>();
            objects.Add(blAy.Caption);
            filterValues.SetValues(objects, PivotFilterType.Included, false);
            gv.Fields["MONTH_NAME"].FilterValues = filterValues;

            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null)
            {
                if (SplashScreenManager.Default.IsSplashFormVisible == true)
                {
                    SplashScreenManager.CloseForm();
                }
            }
        }

        /// <summary>
        /// Imports the first worksheet of a chosen workbook through a hidden Excel instance. The
        /// rows go to importProductLife, the number of failed rows is reported, and the plan is
        /// reloaded.
        /// </summary>
        private void btnImport_ItemClick(object sender, ItemClickEventArgs e)
        {

            OpenFileDialog openFileDialog = new OpenFileDialog();
            DialogResult result = openFileDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                if (DevExpress.XtraSplashScreen.SplashScreenManager.Default == null)
                    SplashScreenManager.ShowForm(typeof(ZalveRel.Moduller.Genel.WaitForm2), true, true);
                Microsoft.Office.Interop.Excel.Application xlApp = new Microsoft.Office.Interop.Excel.Application();
                Microsoft.Office.Interop.Excel.Workbooks workbooks = xlApp.Workbooks;
                Microsoft.Office.Interop.Excel.Range range = null;
                Microsoft.Office.Interop.Excel.Workbook workbook = null;
                Microsoft.Office.Interop.Excel.Worksheet workSheet = null;

                try
                {

                    xlApp.Visible = false;
                    xlApp.ScreenUpdating = false;
                    // Excel runs hidden with screen updating and alerts off, so no window or
                    // prompt appears during the read.
                    xlApp.DisplayAlerts = false;

                    workbook = workbooks.Open(openFileDialog.FileName,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                    // Worksheets are 1-based, so index 1 is the first sheet.
                    workSheet = workbook.Worksheets[1];

                    range = workSheet.get_Range("A1");
                    // Walks right along row 1 to the last filled cell, then down that column, and
                    // takes the address without $ signs. For example, headers in A1 to F1 with
                    // column F filled to row 120 give "F120". A blank cell in row 1 or in that
                    // last column ends the block early.
                    range = range.get_End(Microsoft.Office.Interop.Excel.XlDirection.xlToRight);
                    range = range.get_End(Microsoft.Office.Interop.Excel.XlDirection.xlDown);
                    string sonHucre = range.get_Address(false, false, Microsoft.Office.Interop.Excel.XlReferenceStyle.xlA1, Type.Missing, Type.Missing);

                    range = workSheet.get_Range("A1", sonHucre);
                    
                    // Value2 returns a 1-based two-dimensional array, and Funcs.ToJaggedArray
                    // turns it into a jagged array for the service. The header row is part of the
                    // range sent.
                    object[,] objExcelValues = range.Value2;

                    Funcs funcs = new Funcs();
                    object[][] satirlar = funcs.ToJaggedArray(objExcelValues);
                    // The service gets the rows and the user ID and returns one string per failed
                    // row. Its length is the count shown.
                    string[] hatalar = kullanici.Servisler.getDagitimClient().importProductLife(satirlar, kullanici.KullaniciID);

                    MessageBox.Show("Aktarım sonrası " + hatalar.Length.ToString() + " satırda aktarım hatası bulunmakta");

                    fillBinding();
                    gv.RefreshData();

                }
                finally
                {
                    // The finally block closes the workbook, releases the worksheet and workbook
                    // COM objects and quits Excel, even when the read or the import throws.
                    range = null;
                    if (workbook != null && xlApp != null)
                    {
                        workbook.Close(Type.Missing, Type.Missing, Type.Missing);
                        Marshal.ReleaseComObject(workSheet);
                        Marshal.ReleaseComObject(workbook);
                        xlApp.Quit();
                    }
                    xlApp = null;

                }
                if (SplashScreenManager.Default != null)
                {
                    if (SplashScreenManager.Default.IsSplashFormVisible == true)
                    {
                        SplashScreenManager.CloseForm();
                    }
                }
            }
        }

        private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {

            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default == null)
                SplashScreenManager.ShowForm(typeof(ZalveRel.Moduller.Genel.WaitForm2), true, true);

            // Regenerates every main group except the one named BOS, for each calendar period
            // found in that group's sending limits. The slm field is left as it is.
            foreach (long grupId in mgArray.Where(p => p.NAME != "BOS").Select(p => p.ID))
            {
                SENDING_LIMIT_S[] grupLimitleri = kullanici.Servisler.getDagitimClient().getSendingLimit(company, season, grupId);
                // update_IniPlnQty is called once for each limit row, so a CALENDAR_ID that
                // appears twice is processed twice.
                foreach (long calendarId in grupLimitleri.Select(p => p.CALENDAR_ID))
                {
                    kullanici.Servisler.getDagitimClient().update_IniPlnQty(company, season, grupId, calendarId);
                }
            }

            fillBinding();
            gv.RefreshData();

            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null)
            {
                if (SplashScreenManager.Default.IsSplashFormVisible == true)
                {
                    SplashScreenManager.CloseForm();
                }
            }
        }

        /// <summary>
        /// Exports product-life rows for the current season and company to Excel, with Turkish
        /// headings and a fixed column order.
        /// </summary>
        private void btnExcel_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default == null)
                SplashScreenManager.ShowForm(typeof(Bases.Libs.WaitForm2), true, true);

            PriraRo tools = new PriraRo();
            // The query takes only season and company, so rows from every main group are exported.
            exData = kullanici.Servisler.getDagitimClient().getProductLife(season, company);

            // Each row is put into the generic surrogate slots. Dates become short date strings in
            // the current culture.
            List<GENERIC_SURROGATE> exl = exData
                .Select(p => new GENERIC_SURROGATE
                {
                    STRVAL1 = p.SEASON,
                    STRVAL2 = p.MONTH_NAME,
                    STRVAL3 = p.MAINGROUP,
                    STRVAL4 = p.OPTION_NAME,
                    STRVAL5 = p.STORE_GROUP,
                    STRVAL6 = p.START_DATE.ToShortDateString(),
                    STRVAL7 = p.END_DATE.ToShortDateString(),
                    INTVAL1 = p.MIN_QTY,
                    INTVAL2 = p.MAX_QTY,
                    INTVAL3 = p.ORDER_QTY,
                    INTVAL4 = p.INV_QTY,
                    INTVAL5 = p.STR_QTY,
                    INTVAL6 = p.NS_INV_QTY,
                    INTVAL7 = p.INI_PLN_QTY
                }).ToList();

            // tblExcel holds the data and tblCol the headings. Column 0 is removed from both so
            // their remaining columns line up by index.
            DataTable tblExcel = tools.GenericToDataTable(exl.ToList());
            DataTable tblCol = tools.GetColumnNames(exl.ToList());
            tblCol.Columns.RemoveAt(0);
            tblExcel.Columns.RemoveAt(0);

            #region TABLO ALAN İŞLEMLERİ
            // Only tblCol columns are renamed to Turkish headings. tblExcel keeps the surrogate
            // names, so the two SetColumnsOrder calls below use different name lists.
            for (int i = 0; i < tblCol.Columns.Count; i++)
            {

                switch (tblCol.Columns[i].ToString())
                {
                    case "STRVAL1":
                        tblCol.Columns[i].ColumnName = "SEZON";
                        tblCol.Columns[i].Caption = "SEZON";
                        break;
                    case "STRVAL2":
                        tblCol.Columns[i].ColumnName = "AY";
                        tblCol.Columns[i].Caption = "AY";
                        break;
                    case "STRVAL3":
                        tblCol.Columns[i].ColumnName = "GRUP";
                        tblCol.Columns[i].Caption = "GRUP";
                        break;
                    case "STRVAL4":
                        tblCol.Columns[i].ColumnName = "OPTION";
                        tblCol.Columns[i].Caption = "OPTION";
                        break;
                    case "STRVAL5":
                        tblCol.Columns[i].ColumnName = "MAĞAZA";
                        tblCol.Columns[i].Caption = "MAĞAZA";
                        break;
                    case "STRVAL6":
                        tblCol.Columns[i].ColumnName = "İLK SEVK TARİHİ";
                        tblCol.Columns[i].Caption = "İLK SEVK TARİHİ";
                        break;
                    case "STRVAL7":
                        tblCol.Columns[i].ColumnName = "SEZON ÇIKIŞ TARİHİ";
                        tblCol.Columns[i].Caption = "SEZON ÇIKIŞ TARİHİ";
                        break;
                    case "INTVAL1":
                        tblCol.Columns[i].ColumnName = "MIN";
                        tblCol.Columns[i].Caption = "MIN";
                        break;
                    case "INTVAL2":
                        tblCol.Columns[i].ColumnName = "MAX";
                        tblCol.Columns[i].Caption = "MAX";
                        break;
                    case "INTVAL3":
                        tblCol.Columns[i].ColumnName = "SİPARİŞ";
                        tblCol.Columns[i].Caption = "SİPARİŞ";
                        break;
                    case "INTVAL4":
                        tblCol.Columns[i].ColumnName = "DEPO ENV.";
                        tblCol.Columns[i].Caption = "DEPO ENV.";
                        break;
                    case "INTVAL5":
                        tblCol.Columns[i].ColumnName = "MAĞAZA ENV.";
                        tblCol.Columns[i].Caption = "MAĞAZA ENV.";
                        break;
                    case "INTVAL6":
                        tblCol.Columns[i].ColumnName = "SEZON DIŞI ENV.";
                        tblCol.Columns[i].Caption = "SEZON DIŞI ENV.";
                        break;
                    case "INTVAL7":
                        tblCol.Columns[i].ColumnName = "DAĞITIM";
                        tblCol.Columns[i].Caption = "DAĞITIM";
                        break;
                    default:
                        tblCol.Columns[i].Caption = tblCol.Columns[i].ToString();
                        break;
                }
            }
            #endregion

            #region KULLANILMAYAN ALANLARIN KALDIRILMASI
            // Surrogate column names that the mapping above leaves unfilled.
            List<string> ValList = new List<string>();
            ValList.Add("DATVAL1");
            ValList.Add("DATVAL2");
            ValList.Add("DATVAL3");
            ValList.Add("ID1");
            ValList.Add("ID2");
            ValList.Add("ID3");
            ValList.Add("ID4");
            ValList.Add("ID5");
            ValList.Add("ID6");
            ValList.Add("ID7");
            ValList.Add("ID8");
            ValList.Add("ID9");
            ValList.Add("ID10");
            ValList.Add("ID11");
            ValList.Add("ID12");
            ValList.Add("ID13");
            ValList.Add("ID14");
            ValList.Add("ID15");
            ValList.Add("DECVAL1");
            ValList.Add("DECVAL2");
            ValList.Add("DECVAL3");
            ValList.Add("DECVAL4");
            ValList.Add("DECVAL5");
            ValList.Add("DECVAL6");
            ValList.Add("DECVAL7");
            ValList.Add("DECVAL8");
            ValList.Add("DECVAL9");
            ValList.Add("DECVAL10");
            ValList.Add("STRVAL8");
            ValList.Add("STRVAL9");
            ValList.Add("STRVAL10");
            ValList.Add("STRVAL11");
            ValList.Add("STRVAL12");
            ValList.Add("STRVAL13");
            ValList.Add("STRVAL14");
            ValList.Add("STRVAL15");
            ValList.Add("STRVAL16");
            ValList.Add("STRVAL17");
            ValList.Add("STRVAL18");
            ValList.Add("STRVAL19");
            ValList.Add("STRVAL20");
            ValList.Add("STRVAL21");
            ValList.Add("STRVAL22");
            ValList.Add("STRVAL23");
            ValList.Add("STRVAL24");
            ValList.Add("STRVAL25");
            ValList.Add("STRVAL26");
            ValList.Add("STRVAL27");
            ValList.Add("STRVAL28");
            ValList.Add("STRVAL29");
            ValList.Add("STRVAL30");
            ValList.Add("INTVAL8");
            ValList.Add("INTVAL9");
            ValList.Add("INTVAL10");

            int colCount = tblCol.Columns.Count;
            for (int j = 0; j < colCount; j++)
            {
                if (j < tblCol.Columns.Count)
                {
                    if (ValList.Contains(tblCol.Columns[j].ColumnName)) tblCol.Columns.RemoveAt(j);
                    if (ValList.Contains(tblExcel.Columns[j].ColumnName)) tblExcel.Columns.RemoveAt(j--);
                }

            }

            // Both tables are ordered in the same sequence, so each heading sits over the data
            // column it names.
            tblCol = tools.SetColumnsOrder(tblCol, "SEZON", "AY", "GRUP", "OPTION", "MAĞAZA", "İLK SEVK TARİHİ", "SEZON ÇIKIŞ TARİHİ", "MIN", "MAX", "SİPARİŞ", "DEPO ENV.", "MAĞAZA ENV.", "SEZON DIŞI ENV.", "DAĞITIM");
            tblExcel = tools.SetColumnsOrder(tblExcel, "STRVAL1", "STRVAL2", "STRVAL3", "STRVAL4", "STRVAL5", "STRVAL6", "STRVAL7", "INTVAL1", "INTVAL2", "INTVAL3", "INTVAL4", "INTVAL5", "INTVAL6", "INTVAL7");
            #endregion

            // The wait form is closed before DataTableExportExcel runs.
            if (SplashScreenManager.Default != null)
            {
                if (SplashScreenManager.Default.IsSplashFormVisible == true)
                {
                    SplashScreenManager.CloseForm();
                }
            }

            tools.DataTableExportExcel(tblExcel, tblCol, null);
        }
    }

}
