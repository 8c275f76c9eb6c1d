/*
 * Lists, creates, edits, deletes, imports and exports assortment master records through the
 * general service client, and drives a DevExpress grid view and a shared edit form. init stores
 * the binding source and grid view, and it must run before fillBinding, which loads the company's
 * rows and builds three lookup editors that vGridColSettings attaches to the edit form's vertical
 * grid. insert and updateButton open that form on a new record or a copied one. The form's closing
 * handler saves through the service and reloads the list. The fields item, frm and mode are shared
 * state, and each operation overwrites them. import sends the first worksheet of a chosen Excel
 * file to the service, while export writes detail rows to a new workbook.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using ZalveRel.Global;
using ZalveRel.Moduller.Giris;
using ZalveRel.Moduller.GenelTanimFormu;
using ZalveRel.Moduller.Tanimlar.GenelTanimFormu;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraVerticalGrid;
using System.Runtime.InteropServices;
using ClientRepository;
using Excel = Microsoft.Office.Interop.Excel;
using CalmeVel.EltevanServiceReferenceCL;

namespace ZalveRel.Moduller.Genel.TanimSiniflari
{
    /// <summary>
    /// Keeps the state of one definition screen: the grid's binding source and view, the record and
    /// form being edited, and the enum masters loaded once at construction.
    /// </summary>
    public class TanimAsortiMaster : ITanimIslemleri
    {
        /// <summary>
        /// Fresh copy of the server list, refilled by updateGrid so the current grid row can be
        /// compared against it.
        /// </summary>
        MATERIAL_ASORTI_MASTER_S[] slMasterArray;
        /// <summary>
        /// Record read from the grid, created for insert, or taken back from the edit form; every
        /// operation overwrites it.
        /// </summary>
        MATERIAL_ASORTI_MASTER_S item;
        /// <summary>
        /// Set by insert and updateButton, then set again to the sender inside the form's Shown and
        /// FormClosing handlers.
        /// </summary>
        FrmEditInsertForm frm;
        BindingSource bs;
        GridView gv;
        /// <summary>
        /// The three lookup editors are rebuilt on each fillLookUps call, and only vGridColSettings
        /// attaches them to rows.
        /// </summary>
        RepositoryItemLookUpEdit lookUp1;
        RepositoryItemLookUpEdit lookUp2;
        RepositoryItemLookUpEdit lookUp3;
        private FrmImport frmI;
        /// <summary>
        /// Loaded once in the constructor; the entries whose CODE is "BRAND" or "GENDER" supply the
        /// master IDs used for the lookups and for new records, and when no entry matches,
        /// FirstOrDefault yields the default of the ID type.
        /// </summary>
        private ENUM_MASTER_S[] em;

        /// <summary>
        /// vGridColSettings does nothing unless this is INSERT or EDIT.
        /// </summary>
        private Islem mode;
        private Kullanici kullanici = Kullanici.Instance;
        private Islem Mode { get => mode; set => mode = value; }

        /// <summary>
        /// Makes a service call during construction, and there is no catch here, so a failure
        /// propagates to whoever creates the instance.
        /// </summary>
        public TanimAsortiMaster() {
            em = Kullanici.Instance.Servisler.getGenelClient().getEnumMaster();
        }

        /// <summary>
        /// Must run before any other member that uses bs or gv; each call adds another DoubleClick
        /// handler, so call it once per grid view.
        /// </summary>
        public void init(BindingSource bs,GridView gv)
        {
            this.bs = bs;
            this.gv = gv;

            gv.DoubleClick += gv_DoubleClick;
        }

        private void gv_DoubleClick(object sender, EventArgs e)
        {
            // Opens the detail screen for the current row; the detail handler is scoped to this
            // master's ID. With no current row there is no detail to open.
            if (bs.Position == -1) return;
            item = (MATERIAL_ASORTI_MASTER_S)bs.Current;

            FrmTanimForm frm = new FrmTanimForm(new TanimAsortiDetay(item.ID));
            frm.ShowDialog();
        }

        /// <summary>
        /// Called from fillBinding and from every vGridColSettings call, and each call makes fresh
        /// service requests.
        /// </summary>
        private void fillLookUps()
        {
            //--------------------------lookUp1-----------------------------
            lookUp1 = new RepositoryItemLookUpEdit();
            // Only the logged-in user's company is offered, so the company row of the edit form
            // can hold just that one ID.
            lookUp1.DataSource = Kullanici.Instance.Servisler.getGenelClient().getCompanyList().Where(x => x.ID == kullanici.getCompanyId());
            lookUp1.DisplayMember = "CODE";
            lookUp1.ValueMember = "ID";
            lookUp1.PopulateColumns();

            //--------------------------lookUp2-----------------------------
            lookUp2 = new RepositoryItemLookUpEdit();

            // Brand and gender choices are the enum details of the matching master; the editor
            // shows CODE and stores VALUE_ID into the bound ID property.
            lookUp2.DataSource = Kullanici.Instance.Servisler.getGenelClient().getEnumDetailwithMid(
            em.Where(x => x.CODE == "BRAND").Select(x => x.ID).FirstOrDefault());
            lookUp2.DisplayMember = "CODE";
            lookUp2.ValueMember = "VALUE_ID";
            lookUp2.PopulateColumns();
            //--------------------------lookUp3-----------------------------
            lookUp3 = new RepositoryItemLookUpEdit();

            lookUp3.DataSource = Kullanici.Instance.Servisler.getGenelClient().getEnumDetailwithMid(
            em.Where(x => x.CODE == "GENDER").Select(x => x.ID).FirstOrDefault());
            lookUp3.DisplayMember = "CODE";
            lookUp3.ValueMember = "VALUE_ID";
            lookUp3.PopulateColumns();
        }

        /// <summary>
        /// Loads the rows for the user's company into the binding source; on a service error the
        /// message is shown, the old data and lookups stay, and column settings are still applied.
        /// </summary>
        public void fillBinding()
        {
            try
            {
                bs.DataSource = kullanici.Servisler.
                                            getGenelClient().GetAsortiMaster(kullanici.getCompanyId());
                fillLookUps();
            }
            catch(Exception e)
            {
                MessageBox.Show(e.Message, "HATA", MessageBoxButtons.OK);
            }
            // Runs outside the try, so missing columns after a failed load can show a second
            // message from gridColSettings.
            gridColSettings();
        }

        public void delete()
        {
            // Cleared first, so with no current row the method returns with item null instead of a
            // stale record.
            item = null;

            if (bs.Position == -1) return;
            else item = (MATERIAL_ASORTI_MASTER_S)bs.Current;

            DialogResult d =
                 MessageBox.Show("'" + item.NAME.ToString()  + "-" + item.CODE.ToString() + " kaydını silmek istediğinizden emin misiniz ?",
                                 "Sil", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (d == DialogResult.Yes)
            {
                try
                {
                    // The list is reloaded only after a successful delete; when the call throws,
                    // the message is shown and the grid stays as it was.
                    Kullanici.Instance.Servisler.getGenelClient().deleteAsortiMaster(item);
                    fillBinding();    
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message, "HATA !", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Saving is done by frm_FormClosing, not here; ShowDialog blocks until the form has closed
        /// and that handler has run.
        /// </summary>
        public void insert()
        {
            //---------------------INSERT FORM-------------------------------------------------
            Mode = Islem.INSERT;
            frm = new FrmEditInsertForm(Mode, getFormCaption());
            item = new MATERIAL_ASORTI_MASTER_S();
            // A new record is tied to the BRAND and GENDER masters, so the value IDs chosen
            // through lookUp2 and lookUp3 belong to those masters.
            item.ENUM_MASTER1_ID = em.Where(x => x.CODE == "BRAND").Select(x => x.ID).FirstOrDefault();
            item.ENUM_MASTER2_ID = em.Where(x => x.CODE == "GENDER").Select(x => x.ID).FirstOrDefault();

            frm.bindingSource1.DataSource = item;
            frm.FormClosing += frm_FormClosing;
            frm.Shown += frm_Shown;
            // When the vertical grid has no rows yet, this call does nothing because of the
            // Rows.Count guard, and the call from frm_Shown applies the layout instead.
            vGridColSettings(frm.vGridControl1);
            frm.ShowDialog();
        }

        public void updateButton()
        {
            Mode = Islem.EDIT;
            frm = new FrmEditInsertForm(Mode, getFormCaption());
            // In edit mode the form binds to a copy of the grid row, so a cancelled edit leaves the
            // list as it was; a saved edit shows when the list is reloaded.
            item = (MATERIAL_ASORTI_MASTER_S)bs.Current;
            item = Funcs.kopya(item);
            frm.bindingSource1.DataSource = item;
            frm.FormClosing += frm_FormClosing;
            frm.Shown += frm_Shown;
            vGridColSettings(frm.vGridControl1);
            frm.ShowDialog();
        }

        /// <summary>
        /// Reloads the server list, finds the current row's counterpart by ID, and sends the edited
        /// item to the service only when the property loop marks a difference.
        /// </summary>
        public void updateGrid()
        {
            Mode = Islem.EDIT;
            int i;
            slMasterArray = Kullanici.Instance.Servisler.
                                getGenelClient().GetAsortiMaster(kullanici.getCompanyId());
            item = (MATERIAL_ASORTI_MASTER_S)bs.Current;
            // The row is matched in the fresh server array by its ID, whatever order the server
            // returns or rows added or deleted since the list was loaded.
            i = Array.FindIndex(slMasterArray, s => s.ID == item.ID);

            // When the row no longer exists on the server, FindIndex returns -1, so indexing
            // slMasterArray throws inside this try and is shown as a message without any update.
            try
            {
                // All public properties of the row type are walked, including the read-only
                // display codes, and both sides are read through reflection by the same property
                // name.
                PropertyInfo[] pi = item.GetType().GetProperties();
                bool deg = false;

                foreach (PropertyInfo p in pi)
                {
                    if (item.GetType().GetProperty(p.Name).GetValue(item, null) != null || slMasterArray[i].GetType().GetProperty(p.Name).GetValue(slMasterArray[i], null) != null)
                        /*cellerde birinin nedeni null olmamasına checkliyor*/
                        if (item.GetType().GetProperty(p.Name).GetValue(item, null) !=
                            slMasterArray[i].GetType().GetProperty(p.Name).GetValue(slMasterArray[i], null))
                        {
                            // A single difference is enough, because the whole item is sent, so
                            // the loop stops at the first one.
                            deg = true;
                            break;
                        }
                }
                if (deg)
                    Kullanici.Instance.Servisler.getGenelClient().updateAsortiMaster(item);
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
            }
           
        }

        /// <summary>
        /// Applies the layout again once the form is visible, which covers the case where the rows
        /// did not exist before ShowDialog.
        /// </summary>
        private void frm_Shown(object sender, EventArgs e)
        {
            frm = sender as FrmEditInsertForm;
            vGridColSettings(frm.vGridControl1);
        }

        /// <summary>
        /// Decides what to save from the form's own islem value, not from this class's Mode field;
        /// when the choice is IPTAL the form closes with nothing saved and no reload.
        /// </summary>
        private void frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            frm = sender as FrmEditInsertForm;

            if (frm.secim == Secim.IPTAL) return;

            // Reads the record back from the form's binding source, which holds the new record or
            // the edit copy with the user's changes.
            item = (MATERIAL_ASORTI_MASTER_S)frm.bindingSource1.Current;

            try
            {
                if (frm.islem == Islem.INSERT)
                {
                    Kullanici.Instance.Servisler.getGenelClient().insertAsortiMaster(item);
                }
                else if (frm.islem == Islem.EDIT)
                {
                    Kullanici.Instance.Servisler.getGenelClient().updateAsortiMaster(item);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "HATA !", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The form stays open with the entered values, to be saved again or cancelled.
                e.Cancel = true;
            }
            finally
            {
                // The list is reloaded even after a failed save, so it shows the stored rows.
                fillBinding();
            }
        }

        /// <summary>
        /// Same as fillBinding: reloads the rows and lookups and reapplies the column layout.
        /// </summary>
        public void refresh()
        {
            fillBinding();
        }
     
        /// <summary>
        /// Column names must match properties of the row type; the first missing name throws, the
        /// settings after it are skipped, and one message is shown.
        /// </summary>
        public void gridColSettings()
        {
           
            try
            {
                // Widths are fitted first, and the visible order is then set from ID at 0 to
                // QUANTITY at 6, while the ID and master columns stay hidden.
                gv.BestFitColumns();
                gv.Columns["ID"].VisibleIndex = 0;
                gv.Columns["ID"].OptionsColumn.AllowEdit = false;
                gv.Columns["COMPANY_CODE"].VisibleIndex = 1;
                gv.Columns["COMPANY_CODE"].OptionsColumn.AllowEdit = false;
                gv.Columns["CODE"].VisibleIndex = 2;
                gv.Columns["CODE"].OptionsColumn.AllowEdit = true;
                gv.Columns["NAME"].VisibleIndex = 3;
                gv.Columns["NAME"].OptionsColumn.AllowEdit = true;
                gv.Columns["ENUM_VALUE1_CODE"].VisibleIndex = 4;
                gv.Columns["ENUM_VALUE1_CODE"].OptionsColumn.AllowEdit = true;
                gv.Columns["ENUM_VALUE1_CODE"].Caption = "BRAND";
                gv.Columns["ENUM_VALUE2_CODE"].VisibleIndex = 5;
                gv.Columns["ENUM_VALUE2_CODE"].OptionsColumn.AllowEdit = true;
                gv.Columns["ENUM_VALUE2_CODE"].Caption = "GENDER";
                gv.Columns["QUANTITY"].VisibleIndex = 6;
                gv.Columns["QUANTITY"].OptionsColumn.AllowEdit = true;

                gv.Columns["COMPANY_ID"].Visible = false;
                gv.Columns["ENUM_MASTER1_ID"].Visible = false;
                gv.Columns["ENUM_MASTER1_CODE"].Visible = false;
                gv.Columns["ENUM_VALUE1_ID"].Visible = false;
                gv.Columns["ENUM_MASTER2_ID"].Visible = false;
                gv.Columns["ENUM_MASTER2_CODE"].Visible = false;
                gv.Columns["ENUM_VALUE2_ID"].Visible = false;

            }
            catch (Exception e)
            {
                MessageBox.Show("Alan tanımları hatalı" + e.Message);
            }

        }

        public void destroy()
        {

        }

        public string getFormCaption()
        {
            return "MATERIAL ASORTI TANIM";
        }

        /// <summary>
        /// Row names are "row" plus the property name; ID, CODE, NAME and QUANTITY come first, ID
        /// is read-only, and the company, brand and gender ID rows get lookup editors so a code is
        /// picked while the ID is stored.
        /// </summary>
        public void vGridColSettings(VGridControl grid)
        {
            if (Mode == Islem.INSERT || Mode == Islem.EDIT)
            {
                if (grid.Rows.Count != 0)
                {
                    // Rebuilds the lookups on every call, so opening a form can query the service
                    // more than once.
                    fillLookUps();
                    grid.BestFit();
                    grid.Rows["rowID"].Properties.ReadOnly = true;
                    grid.Rows["rowID"].Index = 0;
                    grid.Rows["rowQUANTITY"].Index = 3;
                    grid.Rows["rowCODE"].Index = 1;
                    grid.Rows["rowCODE"].Properties.Caption ="CODE";
                    grid.Rows["rowNAME"].Index = 2;
                    grid.Rows["rowNAME"].Properties.Caption = "NAME";
                    grid.Rows["rowCOMPANY_ID"].Properties.RowEdit = lookUp1;
                    grid.Rows["rowCOMPANY_ID"].Properties.Caption = "COMPANY_CODE";
                    grid.Rows["rowENUM_VALUE1_ID"].Properties.RowEdit = lookUp2;
                    grid.Rows["rowENUM_VALUE1_ID"].Properties.Caption = "BRAND";
                    grid.Rows["rowENUM_VALUE2_ID"].Properties.RowEdit = lookUp3;
                    grid.Rows["rowENUM_VALUE2_ID"].Properties.Caption = "GENDER";

                    // The code rows only repeat what the lookups on the ID rows already show, so
                    // they are hidden, together with the master ID and master code rows.
                    grid.Rows["rowCOMPANY_CODE"].Visible = false;
                    grid.Rows["rowENUM_VALUE1_CODE"].Visible = false;
                    grid.Rows["rowENUM_VALUE2_CODE"].Visible = false;

                    grid.Rows["rowENUM_MASTER1_ID"].Visible = false;
                    grid.Rows["rowENUM_MASTER1_CODE"].Visible = false;
                    grid.Rows["rowENUM_MASTER2_ID"].Visible = false;
                    grid.Rows["rowENUM_MASTER2_CODE"].Visible = false;
                }


            }
        }

        /// <summary>
        /// Insert and delete are always enabled for this screen, whatever the state of the grid.
        /// </summary>
        public void setMenuItems(BarButtonItem bInsert, BarButtonItem bDelete)
        {
            bInsert.Enabled = true;
            bDelete.Enabled = true;
        }

        /// <summary>
        /// Reads the first worksheet of the chosen file and passes its cells to the service, then
        /// shows the returned lines in the import form and reloads the list; nothing happens if the
        /// dialog is cancelled.
        /// </summary>
        public void import()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            DialogResult result = ofd.ShowDialog();

            if (result == DialogResult.OK)   // Test result.
            {
                // Yükleme ekranı
                if (DevExpress.XtraSplashScreen.SplashScreenManager.Default == null)
                    DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(WaitForm2), true, true);

                // Excel dosyasının açılması
                var ExcelApp = new Excel.Application();
                // Excel runs hidden, with screen updating and alerts turned off while the file is
                // read.
                var books = ExcelApp.Workbooks;

                Excel.Range sampleData = null;
                Excel.Workbook activeWorkBook = null;
                Excel._Worksheet activeWorkSheet = null;

                try
                {
                    ExcelApp.Visible = false;
                    ExcelApp.ScreenUpdating = false;
                    ExcelApp.DisplayAlerts = false;

                    activeWorkBook = books.Open(ofd.FileName);
                    activeWorkSheet = activeWorkBook.Worksheets[1];
                    sampleData = activeWorkSheet.Range["A1"];
                    // The range grows right along row 1 to the last filled cell, then down that
                    // column to the last filled cell; for example, headers in A1:F1 with column F
                    // filled down to row 50 give A1:F50, and a blank cell in column F stops the
                    // range above it.
                    sampleData = sampleData.End[Excel.XlDirection.xlToRight];
                    sampleData = sampleData.End[Excel.XlDirection.xlDown];
                    var EndAddress = sampleData.Address[false, false];
                    sampleData = activeWorkSheet.Range["A1", EndAddress];
                    // Value2 of a multi-cell range is a two-dimensional object array, which is
                    // turned into one array per row before it is sent.
                    var tableArray = (object[,])sampleData.Value2;
                  
                    Funcs func = new Funcs();
                    object[][] tableJagged = func.ToJaggedArray(tableArray);


                    string[] resultArr = Kullanici.Instance.Servisler.getGenelClient().importAsorti(tableJagged);
                    frmI = new FrmImport();
                    frmI.memoHata.Lines = resultArr;
                    frmI.ShowDialog();
                    // The list is reloaded only after the result form is closed.
                    fillBinding();
                    gv.RefreshData();
                    
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "HATA !", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    sampleData = null;
                    // Cleanup runs only when the workbook was opened; the worksheet and workbook
                    // COM references are released before Excel quits.
                    if (activeWorkBook != null && ExcelApp != null)
                    {
                        activeWorkBook.Close(Type.Missing, Type.Missing, Type.Missing);
                        Marshal.ReleaseComObject(activeWorkSheet);
                        Marshal.ReleaseComObject(activeWorkBook);
                        ExcelApp.Quit();
                    }
                    ExcelApp = null;
                }

                // The splash is closed after the import, also when it failed and the error was
                // shown.
                if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null &&
                  DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                    DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();

            }
        }

        /// <summary>
        /// Fetches detail rows with GetAsortiDetail(0) and writes them into a new sheet with six
        /// columns, then lets the user choose where to save it.
        /// </summary>
        public void export()
        {
            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default == null)
                DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(WaitForm2), true, true);

            Excel._Application excel = new Excel.Application();
            Excel._Workbook workbook = excel.Workbooks.Add(Type.Missing);
            Excel._Worksheet worksheet = null;

            try
            {
                worksheet = workbook.ActiveSheet;

                worksheet.Name = "Asorti List";

                int cellRowIndex = 1;
                int cellColumnIndex = 1;

                // Columns 1 to 3, 5 and 6 are set to text format, so codes are kept as typed, and
                // column 4 gets a number format for quantities.
                worksheet.Columns[1].NumberFormat = "@";
                worksheet.Columns[2].NumberFormat = "@";
                worksheet.Columns[3].NumberFormat = "@";
                worksheet.Columns[4].NumberFormat = "##0";
                worksheet.Columns[5].NumberFormat = "@";
                worksheet.Columns[6].NumberFormat = "@";

                MATERIAL_ASORTI_DETAIL_S[] data = kullanici.Servisler.getGenelClient().GetAsortiDetail(0);

                //Main data
                for (int i = 0; i < data.Count(); i++)
                {
                    // The header row is written only before the first record, so an empty result
                    // leaves the sheet blank; with two records, row 1 holds headers, rows 2 and 3
                    // hold data, and cellRowIndex ends at 4.
                    if (cellRowIndex == 1)
                    {
                        for (int j = 0; j < 6; j++)
                        {
                            switch (j)
                            {
                                case 0:
                                    worksheet.Cells[cellRowIndex, cellColumnIndex] = "COMPANY";
                                    break;

                                case 1:
                                    worksheet.Cells[cellRowIndex, cellColumnIndex] = "ASORTI_CODE";
                                    break;

                                case 2:
                                    worksheet.Cells[cellRowIndex, cellColumnIndex] = "SIZE_CODE";
                                    break;

                                case 3:
                                    worksheet.Cells[cellRowIndex, cellColumnIndex] = "QUANTITY";
                                    break;

                                case 4:
                                    worksheet.Cells[cellRowIndex, cellColumnIndex] = "GENDER";
                                    break;

                                case 5:
                                    worksheet.Cells[cellRowIndex, cellColumnIndex] = "BRAND";
                                    break;

                                default:
                                    break;
                            }
                            cellColumnIndex++;
                        }
                        cellRowIndex++;
                        cellColumnIndex = 1;
                    }

                    for (int j = 0; j < 6; j++)
                    {
                        switch (j)
                        {
                            case 0:
                                // Each value is written with ToString, so every cell receives a
                                // string, including the quantity.
                                worksheet.Cells[cellRowIndex, cellColumnIndex] = data[i].COMPANY_CODE.ToString();
                                break;

                            case 1:
                                worksheet.Cells[cellRowIndex, cellColumnIndex] = data[i].ASORTI_CODE.ToString();
                                break;

                            case 2:
                                worksheet.Cells[cellRowIndex, cellColumnIndex] = data[i].SIZE_CODE.ToString();
                                break;

                            case 3:
                                worksheet.Cells[cellRowIndex, cellColumnIndex] = data[i].QUANTITY.ToString();
                                break;

                            case 4:
                                worksheet.Cells[cellRowIndex, cellColumnIndex] = data[i].GENDER.ToString();
                                break;

                            case 5:
                                worksheet.Cells[cellRowIndex, cellColumnIndex] = data[i].BRAND.ToString();
                                break;

                            default:
                                break;
                        }
                        cellColumnIndex++;
                    }

                    cellColumnIndex = 1;
                    cellRowIndex++;
                }

                //Getting the location and file name of the excel to save from user.
                SaveFileDialog saveDialog = new SaveFileDialog();
                saveDialog.Filter = "Excel files (*.xlsx)|*.xlsx|All files (*.*)|*.*";
                // FilterIndex counts from 1, so 2 preselects the all-files filter, not the .xlsx
                // one.
                saveDialog.FilterIndex = 2;

                // The splash is closed before the save dialog opens, so the dialog does not appear
                // while the wait form is still showing.
                if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null &&
                DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                    DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();

                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    // When the dialog is cancelled, nothing is saved, and the finally block still
                    // quits Excel.
                    workbook.SaveAs(saveDialog.FileName);
                    MessageBox.Show("Aktarım Başarılı.");
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                // Excel is quit whether the export was saved, cancelled or failed.
                excel.Quit();
                workbook = null;
                excel = null;
                // The splash is closed also when the export failed before the save dialog.
                Funcs.closeWaitForm();
            }
        }
     
        public void report()
        {

        }


    }
}
