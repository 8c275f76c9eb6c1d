/*
 * Manages minimum-quantity source records (SOURCE_MIN_S) behind a generic definition screen, with
 * the distribution service client doing all loading and saving. init supplies the BindingSource
 * and GridView that later calls use, so it must run first. fillBinding loads the list into the
 * grid, and insert and updateButton open a shared edit dialog whose FormClosing handler sends the
 * insert or update and then reloads. updateGrid saves in-grid edits only when reflection finds a
 * changed property, and import and export move rows through Excel. Most column, row and export
 * layout is applied only when the project code is "ARF".
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.Office.Interop.Excel;
using ZalveRel.Global;
using ZalveRel.Moduller.Giris;
using ZalveRel.Moduller.GenelTanimFormu;
using ZalveRel.Moduller.Tanimlar.GenelTanimFormu;
using CalmeVel.EltevanServiceReferenceCL;
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraBars;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid;
using System.Reflection;
using ZalveRel.Moduller.Genel.TanimSiniflari;

namespace ZalveRel.Moduller.Genel.TanimSiniflari
{
    public class TanimKaynakMin : ITanimIslemleri
    {
        #region tanimlamalar
        /// <summary>
        /// Shared session singleton; every service call below goes through its Servisler clients.
        /// </summary>
        private Moduller.Giris.Kullanici kullanici = Kullanici.Instance;
        /// <summary>
        /// Fresh copy of the server list, filled only by updateGrid to compare against the edited
        /// row.
        /// </summary>
        private SOURCE_MIN_S[] mmArray;
        /// <summary>
        /// Record being deleted, inserted or edited, shared between the opening methods and
        /// frm_FormClosing.
        /// </summary>
        private SOURCE_MIN_S item;
        private FrmImport frmI;
        private Islem mode;
        /// <summary>
        /// Set by insert, updateButton and updateGrid and read by vGridColSettings to decide
        /// whether dialog rows are laid out.
        /// </summary>
        private Islem Mode { get => mode; set => mode = value; }
        /// <summary>
        /// Last opened edit dialog; the event handlers reassign it from their sender.
        /// </summary>
        private ZalveRel.Moduller.Tanimlar.GenelTanimFormu.FrmEditInsertForm frm;
        private BindingSource bs;
        private GridView gv;
        private VGridControl grd;
        private RepositoryItemLookUpEdit lookUp1;
        private RepositoryItemLookUpEdit lookUp2;
        private RepositoryItemLookUpEdit lookUp3;
        private RepositoryItemLookUpEdit lookUp4;
        /// <summary>
        /// Read from the service once per instance when the field initialises, so creating an
        /// instance already needs a working connection.
        /// </summary>
        private string prj = Kullanici.Instance.Servisler.getDagitimClient().getProject();
        private ENUM_DETAIL[] mgArray;
        private ENUM_DETAIL[] knArray;
        private ENUM_DETAIL[] cnArray;
        private RENVAREN_SUBE_S[] stArray;
        private GENERIC_SURROGATE[] szfArray;
        #endregion
        public TanimKaynakMin()
        {
        }
        public void init(BindingSource bs, GridView gv)
        {
            this.bs = bs;
            this.gv = gv;
        }
        /// <summary>
        /// Rebuilds all four lookups from fresh service calls each time it runs, and it runs inside
        /// every vGridColSettings call that lays out rows. For other projects the lookups stay as
        /// they were, null if never built.
        /// </summary>
        private void fillLookUps()
        {
            if (prj == "ARF")
            {
                stArray = kullanici.Servisler.getGenelClient().getStoreList();

                lookUp1 = new RepositoryItemLookUpEdit();
                knArray = kullanici.Servisler.getDagitimClient().getEnumDetail("BRAND");
                lookUp1.DataSource = knArray;
                lookUp1.DisplayMember = "VALUE_DISPLAY";
                lookUp1.ValueMember = "VALUE_ID";
                // PopulateColumns creates one column per property of the bound items. The loop
                // then hides them all and re-shows only the named pair, so a missing name throws
                // on the indexer.
                lookUp1.PopulateColumns();
                for (int i = 0; i < lookUp1.Columns.Count; i++)
                    lookUp1.Columns[i].Visible = false;
                lookUp1.Columns["CODE"].Visible = true;
                lookUp1.Columns["VALUE_DISPLAY"].Visible = true;

                lookUp2 = new RepositoryItemLookUpEdit();
                cnArray = kullanici.Servisler.getDagitimClient().getEnumDetail("GENDER");
                lookUp2.DataSource = cnArray;
                lookUp2.DisplayMember = "VALUE_DISPLAY";
                lookUp2.ValueMember = "VALUE_ID";
                lookUp2.PopulateColumns();
                for (int i = 0; i < lookUp2.Columns.Count; i++)
                    lookUp2.Columns[i].Visible = false;
                lookUp2.Columns["CODE"].Visible = true;
                lookUp2.Columns["VALUE_DISPLAY"].Visible = true;

                lookUp3 = new RepositoryItemLookUpEdit();
                mgArray = kullanici.Servisler.getDagitimClient().getEnumDetail("MAINGROUP");
                lookUp3.DataSource = mgArray;
                lookUp3.DisplayMember = "VALUE_DISPLAY";
                lookUp3.ValueMember = "VALUE_ID";
                lookUp3.PopulateColumns();
                for (int i = 0; i < lookUp3.Columns.Count; i++)
                    lookUp3.Columns[i].Visible = false;
                lookUp3.Columns["CODE"].Visible = true;
                lookUp3.Columns["VALUE_DISPLAY"].Visible = true;

                // Store lookup shows the CODE3 value but stores the store's ID, matching the
                // rowSTORE_ID row it is bound to.
                lookUp4 = new RepositoryItemLookUpEdit();
                lookUp4.DataSource = stArray;
                lookUp4.DisplayMember = "CODE3";
                lookUp4.ValueMember = "ID";
                lookUp4.PopulateColumns();
                for (int i = 0; i < lookUp4.Columns.Count; i++)
                    lookUp4.Columns[i].Visible = false;
                lookUp4.Columns["CODE"].Visible = true;
                lookUp4.Columns["CODE3"].Visible = true;
            }
        }
        /// <summary>
        /// If the service call fails the message is shown and the previous data source stays bound.
        /// Column settings are still applied either way.
        /// </summary>
        public void fillBinding()
        {
            try
            {
                bs.DataSource = kullanici.Servisler.getDagitimClient().getSourceMinList();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "HATA", MessageBoxButtons.OK);
            }
            gridColSettings();
        }
        public void delete()
        {
            item = null;
            // Position -1 means the list is empty or has no current row, so there is nothing to
            // delete.
            if (bs.Position == -1)
                return;
            else
                item = (SOURCE_MIN_S)bs.Current;

            DialogResult dr = MessageBox.Show("'" + item.ID.ToString() + " kaydını silmek istediğinizden emin misiniz ?",
                                                    "Sil", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
            {
                try
                {
                    kullanici.Servisler.getDagitimClient().deleteSourceMin(item);
                    // Reloads only after a successful delete. On failure the grid keeps the row.
                    fillBinding();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "HATA !", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
            }
        }
        /// <summary>
        /// Binds a new empty record to the dialog. ShowDialog blocks until the dialog closes, and
        /// by then frm_FormClosing has already sent the insert and reloaded the list.
        /// </summary>
        public void insert()
        {
            Mode = Islem.INSERT;
            frm = new FrmEditInsertForm(Mode, getFormCaption());
            item = new SOURCE_MIN_S();
            frm.bindingSource1.DataSource = item;
            frm.FormClosing += new FormClosingEventHandler(frm_FormClosing);

            frm.Shown += new EventHandler(frm_Shown);
            // Layout is applied before showing and again in frm_Shown. The call here does nothing
            // while the grid still has no rows.
            vGridColSettings(frm.vGridControl1);
            frm.ShowDialog();


        }
        /// <summary>
        /// Binds the grid's current object itself, not a copy, so edits in the dialog change that
        /// row object directly. With Mode set to EDIT, vGridColSettings leaves the dialog rows in
        /// their default layout.
        /// </summary>
        public void updateButton()
        {
            Mode = Islem.EDIT;
            frm = new FrmEditInsertForm(Mode, getFormCaption());
            item = (SOURCE_MIN_S)bs.Current;
            frm.bindingSource1.DataSource = item;
            frm.FormClosing += new FormClosingEventHandler(frm_FormClosing);

            frm.Shown += new EventHandler(frm_Shown);
            vGridColSettings(frm.vGridControl1);
            frm.ShowDialog();
        }
        /// <summary>
        /// Saves an edit made in the grid. It fetches the whole list again and compares the current
        /// row with the server row at the focused data-source index. This assumes the server
        /// returns rows in the same order as the bound data.
        /// </summary>
        public void updateGrid()
        {
            Mode = Islem.EDIT;
            int sirano = gv.GetFocusedDataSourceRowIndex();
            mmArray = kullanici.Servisler.getDagitimClient().getSourceMinList();
            item = (SOURCE_MIN_S)bs.Current;
            try
            {
                PropertyInfo[] infoArray = item.GetType().GetProperties();
                bool whetherUpdate = false;
                foreach (var field in infoArray)
                {
                    // Properties that are null on both sides are skipped. For the rest,
                    // object.Equals compares by value for strings and boxed numbers. For example,
                    // MIN_QTY 5 against 7 sets the flag and stops the loop.
                    if (item.GetType().GetProperty(field.Name).GetValue(item, null) != null || mmArray[sirano].GetType().GetProperty(field.Name).GetValue(mmArray[sirano], null) != null)
                    {
                        if (!Equals(item.GetType().GetProperty(field.Name).GetValue(item, null), mmArray[sirano].GetType().GetProperty(field.Name).GetValue(mmArray[sirano], null)))
                        {
                            whetherUpdate = true;
                            break;
                        }
                    }
                }
                // When every property matches, no update call is made.
                if (whetherUpdate)
                {
                    kullanici.Servisler.getDagitimClient().updateSourceMin(item);
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Runs once the dialog is displayed, when the vertical grid has its rows, so the row
        /// layout skipped before ShowDialog takes effect here.
        /// </summary>
        private void frm_Shown(object sender, EventArgs e)
        {
            frm = sender as FrmEditInsertForm;
            vGridColSettings(frm.vGridControl1);
        }
        private void frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            frm = sender as FrmEditInsertForm;
            // A cancelled dialog closes without saving and without reloading.
            if (frm.secim == ClientRepository.Secim.IPTAL)
                return;
            item = (SOURCE_MIN_S)frm.bindingSource1.Current;

            try
            {
                // The choice between insert and update comes from the dialog's own islem value,
                // not from this class's Mode.
                if (frm.islem == Islem.INSERT)
                {
                    kullanici.Servisler.getDagitimClient().insertSourceMin(item);
                }
                else if (frm.islem == Islem.EDIT)
                {
                    kullanici.Servisler.getDagitimClient().updateSourceMin(item);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "HATA !", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Reloads after either operation, including after a failed one.
            fillBinding();
        }
        public void refresh()
        {
            fillBinding();
        }
        /// <summary>
        /// Columns are looked up by field name. A missing name gives a null column, and the
        /// resulting exception is caught and shown as a field-definition error. The six
        /// display-text columns are shown read-only in order 0 to 5, while their ID counterparts
        /// and the company fields are hidden.
        /// </summary>
        public void gridColSettings()
        {
            try
            {
                if (prj == "ARF")
                {
                    gv.Columns["MATERIAL_ATTRIBUTE1"].VisibleIndex = 0;
                    gv.Columns["MATERIAL_ATTRIBUTE1"].Width = 150;
                    gv.Columns["MATERIAL_ATTRIBUTE1"].OptionsColumn.AllowEdit = false;
                    gv.Columns["MATERIAL_ATTRIBUTE1"].Caption = "BRAND";

                    gv.Columns["MATERIAL_ATTRIBUTE2"].VisibleIndex = 1;
                    gv.Columns["MATERIAL_ATTRIBUTE2"].Width = 150;
                    gv.Columns["MATERIAL_ATTRIBUTE2"].OptionsColumn.AllowEdit = false;
                    gv.Columns["MATERIAL_ATTRIBUTE2"].Caption = "GENDER";

                    gv.Columns["MATERIAL_ATTRIBUTE3"].VisibleIndex = 2;
                    gv.Columns["MATERIAL_ATTRIBUTE3"].Width = 150;
                    gv.Columns["MATERIAL_ATTRIBUTE3"].OptionsColumn.AllowEdit = false;
                    gv.Columns["MATERIAL_ATTRIBUTE3"].Caption = "MAINGROUP";

                    gv.Columns["STORE"].VisibleIndex = 3;
                    gv.Columns["STORE"].Width = 150;
                    gv.Columns["STORE"].OptionsColumn.AllowEdit = false;
                    gv.Columns["STORE"].Caption = "STORE";

                    gv.Columns["MAIN_SIZE"].VisibleIndex = 4;
                    gv.Columns["MAIN_SIZE"].Width = 100;
                    gv.Columns["MAIN_SIZE"].OptionsColumn.AllowEdit = false;
                    gv.Columns["MAIN_SIZE"].Caption = "MAIN SIZE";

                    gv.Columns["MIN_QTY"].VisibleIndex = 5;
                    gv.Columns["MIN_QTY"].Width = 100;
                    gv.Columns["MIN_QTY"].OptionsColumn.AllowEdit = false;
                    gv.Columns["MIN_QTY"].Caption = "MIN QTY";

                    gv.Columns["ID"].Visible = false;
                    gv.Columns["MATERIAL_ATTRIBUTE1_ID"].Visible = false;
                    gv.Columns["MATERIAL_ATTRIBUTE2_ID"].Visible = false;
                    gv.Columns["MATERIAL_ATTRIBUTE3_ID"].Visible = false;
                    gv.Columns["MATERIAL_ATTRIBUTE4_ID"].Visible = false;
                    gv.Columns["MATERIAL_ATTRIBUTE4"].Visible = false;
                    gv.Columns["COMPANY_ID"].Visible = false;
                    gv.Columns["COMPANY"].Visible = false;
                    gv.Columns["STORE_ID"].Visible = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Alan tanımları hatalı" + ex.Message);
            }
        }
        public void destroy()
        {
        }
        public string getFormCaption()
        {
            // Title passed to every edit dialog opened by insert and updateButton.
            return " SOURCE MIN";
        }
        /// <summary>
        /// Vertical-grid rows are named "row" plus the field name. The ID rows get the lookups, so
        /// the user picks a display value and the record stores the VALUE_ID or store ID.
        /// </summary>
        public void vGridColSettings(VGridControl grid)
        {
            // The default Mode counts as insert, so a call before any mode is set still lays out
            // rows.
            if (Mode == default(Islem) || Mode == Islem.INSERT)
            {
                if (grid.Rows.Count != 0)
                {
                    fillLookUps();
                    if (prj == "ARF")
                    {
                        grid.Rows["rowMATERIAL_ATTRIBUTE1_ID"].Properties.ReadOnly = false;
                        grid.Rows["rowMATERIAL_ATTRIBUTE1_ID"].Index = 0;
                        grid.Rows["rowMATERIAL_ATTRIBUTE1_ID"].Properties.RowEdit = lookUp1;
                        grid.Rows["rowMATERIAL_ATTRIBUTE1_ID"].Properties.Caption = "BRAND";

                        grid.Rows["rowMATERIAL_ATTRIBUTE2_ID"].Properties.ReadOnly = false;
                        grid.Rows["rowMATERIAL_ATTRIBUTE2_ID"].Index = 1;
                        grid.Rows["rowMATERIAL_ATTRIBUTE2_ID"].Properties.RowEdit = lookUp2;
                        grid.Rows["rowMATERIAL_ATTRIBUTE2_ID"].Properties.Caption = "GENDER";

                        grid.Rows["rowMATERIAL_ATTRIBUTE3_ID"].Properties.ReadOnly = false;
                        grid.Rows["rowMATERIAL_ATTRIBUTE3_ID"].Index = 2;
                        grid.Rows["rowMATERIAL_ATTRIBUTE3_ID"].Properties.RowEdit = lookUp3;
                        grid.Rows["rowMATERIAL_ATTRIBUTE3_ID"].Properties.Caption = "MAINGROUP";

                        grid.Rows["rowSTORE_ID"].Properties.ReadOnly = false;
                        grid.Rows["rowSTORE_ID"].Index = 3;
                        grid.Rows["rowSTORE_ID"].Properties.RowEdit = lookUp4;
                        grid.Rows["rowSTORE_ID"].Properties.Caption = "STORE";

                        grid.Rows["rowMAIN_SIZE"].Properties.ReadOnly = false;
                        grid.Rows["rowMAIN_SIZE"].Index = 4;
                        grid.Rows["rowMAIN_SIZE"].Properties.Caption = "MAIN SIZE";

                        grid.Rows["rowMIN_QTY"].Properties.ReadOnly = false;
                        grid.Rows["rowMIN_QTY"].Index = 5;
                        grid.Rows["rowMIN_QTY"].Properties.Caption = "MIN QTY";

                        grid.Rows["rowID"].Visible = false;
                        grid.Rows["rowMATERIAL_ATTRIBUTE1"].Visible = false;
                        grid.Rows["rowMATERIAL_ATTRIBUTE2"].Visible = false;
                        grid.Rows["rowMATERIAL_ATTRIBUTE3"].Visible = false;
                        grid.Rows["rowMATERIAL_ATTRIBUTE4"].Visible = false;
                        grid.Rows["rowMATERIAL_ATTRIBUTE4_ID"].Visible = false;
                        grid.Rows["rowSTORE"].Visible = false;
                        grid.Rows["rowCOMPANY_ID"].Visible = false;
                        grid.Rows["rowCOMPANY"].Visible = false;
                    }
                    // Width is set whenever rows exist, for every project.
                    grid.Width = 400;
                }
            }
        }
        /// <summary>
        /// Leaves the caller's insert and delete buttons as they are.
        /// </summary>
        public void setMenuItems(BarButtonItem bInsert, BarButtonItem bDelete)
        {
        }
        /// <summary>
        /// Sends the first worksheet of a chosen Excel file to the service as rows and shows the
        /// service's messages. Nothing happens if the file dialog is cancelled.
        /// </summary>
        public void import()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            DialogResult dr = ofd.ShowDialog();
            if (dr == DialogResult.OK)
            {
                // A wait form is opened only when none is already active.
                if (SplashScreenManager.Default == null)
                    SplashScreenManager.ShowForm(typeof(WaitForm2), true, true);

                Microsoft.Office.Interop.Excel.Application app = new Microsoft.Office.Interop.Excel.Application();
                Workbooks workbooks = app.Workbooks;
                Microsoft.Office.Interop.Excel.Range rng = null;
                Workbook workbook = null;
                Worksheet worksheet = null;
                try
                {
                    app.Visible = false;
                    app.ScreenUpdating = false;
                    app.DisplayAlerts = false;
                    workbook = workbooks.Open(ofd.FileName);
                    worksheet = workbook.Worksheets[1];
                    rng = worksheet.Range["A1"];
                    // Like pressing Ctrl+Right then Ctrl+Down from A1. For a block A1:F20 with no
                    // gaps, End right gives F1 and End down from F1 gives F20, so the range is
                    // A1:F20. A blank cell in the last column ends the range early.
                    rng = rng.get_End(XlDirection.xlToRight);
                    rng = rng.get_End(XlDirection.xlDown);

                    // Relative address such as "F20", without dollar signs, so it can be used as
                    // the range's end cell.
                    string crng = rng.Address[false, false];

                    rng = worksheet.Range["A1", crng];

                    // Value2 returns the raw cell values as a 1-based two-dimensional array,
                    // header row included, before Funcs turns it into a jagged array for the
                    // service.
                    object[,] arrData = rng.Value2;

                    Funcs funcs = new Funcs();
                    object[][] objArray = funcs.ToJaggedArray(arrData);

                    String[] serviceMsg = kullanici.Servisler.getDagitimClient().importSourceMin(objArray);
                    frmI = new FrmImport();
                    // Each message returned by the service becomes one line in the import result
                    // form.
                    frmI.memoHata.Lines = serviceMsg;
                    frmI.ShowDialog();
                    // Reloads the list and repaints the grid after the result form is closed.
                    fillBinding();
                    gv.RefreshData();
                }
                finally
                {
                    rng = null;
                    // The workbook is closed only if the file was opened; Excel is quit either
                    // way, so a failed Open does not leave it running.
                    if (workbook != null && app != null)
                    {

                        workbook.Close();
                        Marshal.ReleaseComObject(worksheet);
                        Marshal.ReleaseComObject(workbook);
                    }
                    app.Quit();
                    app = null;
                    if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                        SplashScreenManager.CloseForm();
                }
            }
        }
        /// <summary>
        /// Writes the bound rows to a new workbook and lets the user save it. Outside the "ARF"
        /// project nothing is written and the empty workbook is just closed.
        /// </summary>
        public void export()
        {
            if (SplashScreenManager.Default == null)
                SplashScreenManager.ShowForm(typeof(WaitForm2), true, true);

            Microsoft.Office.Interop.Excel.Application excel = new Microsoft.Office.Interop.Excel.Application();
            Workbook workBook = excel.Workbooks.Add(System.Reflection.Missing.Value);
            Worksheet worksheet = null;
            try
            {
                if (prj == "ARF")
                {
                    worksheet = workBook.ActiveSheet;
                    worksheet.Name = "Source Min";

                    int startRowIndex = 1;
                    int startColumnIndex = 1;

                    // Columns A to D are set to text so codes keep their exact characters. E and F
                    // use a whole-number format.
                    worksheet.Columns["A"].NumberFormat = "@";
                    worksheet.Columns["B"].NumberFormat = "@";
                    worksheet.Columns["C"].NumberFormat = "@";
                    worksheet.Columns["D"].NumberFormat = "@";
                    worksheet.Columns["E"].NumberFormat = "##0";
                    worksheet.Columns["F"].NumberFormat = "##0";
                    // The cast requires fillBinding to have bound the array returned by the
                    // service.
                    SOURCE_MIN_S[] minArray = (SOURCE_MIN_S[])bs.DataSource;

                    for (var i = 0; i < minArray.Length; i++)
                    {
                        // True only before the first record, so the six captions go to row 1 once.
                        // Record i then lands on row i + 2, and an empty list gets no header row.
                        if (startRowIndex == 1)
                        {
                            for (int headerIndex = 0; headerIndex < 6; headerIndex++)
                            {
                                switch (headerIndex)
                                {
                                    case 0:
                                        worksheet.Cells[startRowIndex, startColumnIndex] = "BRAND";
                                        break;

                                    case 1:
                                        worksheet.Cells[startRowIndex, startColumnIndex] = "GENDER";
                                        break;

                                    case 2:
                                        worksheet.Cells[startRowIndex, startColumnIndex] = "MAINGROUP";
                                        break;

                                    case 3:
                                        worksheet.Cells[startRowIndex, startColumnIndex] = "SIZE";
                                        break;

                                    case 4:
                                        worksheet.Cells[startRowIndex, startColumnIndex] = "MAIN SIZE";
                                        break;

                                    case 5:
                                        worksheet.Cells[startRowIndex, startColumnIndex] = "SOURCE MIN";
                                        break;


                                }
                                startColumnIndex++;
                            }
                            startRowIndex++;
                            startColumnIndex = 1;
                        }
                        for (int dataIndex = 0; dataIndex < 6; dataIndex++)
                        {
                            switch (dataIndex)
                            {
                                case 0:
                                    // If any of these fields is null, ToString throws and the
                                    // catch shows the message.
                                    worksheet.Cells[startRowIndex, startColumnIndex] = minArray[i].MATERIAL_ATTRIBUTE1.ToString();
                                    break;

                                case 1:
                                    worksheet.Cells[startRowIndex, startColumnIndex] = minArray[i].MATERIAL_ATTRIBUTE2.ToString();
                                    break;

                                case 2:
                                    worksheet.Cells[startRowIndex, startColumnIndex] = minArray[i].MATERIAL_ATTRIBUTE3.ToString();
                                    break;

                                case 3:
                                    worksheet.Cells[startRowIndex, startColumnIndex] = minArray[i].STORE.ToString();
                                    break;

                                case 4:
                                    worksheet.Cells[startRowIndex, startColumnIndex] = minArray[i].MAIN_SIZE.ToString();
                                    break;
                                case 5:
                                    worksheet.Cells[startRowIndex, startColumnIndex] = minArray[i].MIN_QTY.ToString();
                                    break;

                            }
                            startColumnIndex++;
                        }
                        startColumnIndex = 1;
                        startRowIndex++;
                    }
                    // FilterIndex is 1-based, so 2 preselects "All files".
                    var fd = new SaveFileDialog
                    {
                        Filter = "Excel files (*.xlsx)|*.xlsx|All files (*.*)|*.*",
                        FilterIndex = 2
                    };
                    // The wait form is closed before the save dialog opens, so the two are not
                    // shown together.
                    if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                        SplashScreenManager.CloseForm();

                    if (fd.ShowDialog() == DialogResult.OK)
                    {
                        // Saves with the chosen name. Every argument except the access mode is
                        // left to Excel's defaults.
                        workBook.SaveAs(fd.FileName,
                                    System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value,
                                    System.Reflection.Missing.Value, System.Reflection.Missing.Value, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange,
                                    System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                        MessageBox.Show("Aktarım Başarılı.");
                    }

                }



            }
            catch (Exception ex)
            {
                // Closed here before the message box so the wait form does not stay on screen
                // during it.
                Funcs.closeWaitForm();
                MessageBox.Show(ex.Message);

            }
            finally
            {
                // The wait form is closed and the workbook closed unsaved and released, whether
                // the export succeeded, failed, was cancelled or had no layout for the project, so
                // Quit does not wait on a save prompt.
                Funcs.closeWaitForm();
                workBook.Close(false, Type.Missing, Type.Missing);
                if (worksheet != null)
                    Marshal.ReleaseComObject(worksheet);
                Marshal.ReleaseComObject(workBook);
                excel.Quit();
                workBook = null;
                excel = null;
            }
        }
        /// <summary>
        /// Opens a separate, non-modal pivot report built on TanimDgtMinMax, only for the "EREN"
        /// project when the user's companyid is 3.
        /// </summary>
        public void report()
        {
            if (((prj == "EREN") && (kullanici.companyid == 3)))
            {
                FrmTanimPivotForm frmE = new FrmTanimPivotForm(new TanimDgtMinMax());
                frmE.Show();
            }

        }


    }
}
