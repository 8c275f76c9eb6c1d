/*
 * Maintains a list of parcel limit records, each holding three attribute values and a quantity,
 * for a definition screen. A caller first hands over a BindingSource and GridView through init;
 * fillBinding then loads the list from the distribution service client into the binding source and
 * sets up the grid columns. Insert and edit open a FrmEditInsertForm whose closing handler sends
 * the bound object to the service and reloads the list, while delete and in-grid edits call the
 * service directly. The item, frm and Mode fields carry the current record, dialog and operation
 * between the public methods and the form's event handlers. Import and export move the list to and
 * from Excel through COM interop.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using ZalveRel.Global;
using ZalveRel.Moduller.Giris;
using ZalveRel.Moduller.GenelTanimFormu;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CalmeVel.EltevanServiceReferenceCL;
using DevExpress.XtraBars;
using DevExpress.XtraVerticalGrid;
using System.Reflection;
using Microsoft.Office.Interop.Excel;
using ZalveRel.Moduller.Tanimlar.GenelTanimFormu;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraSplashScreen;

namespace ZalveRel.Moduller.Genel.TanimSiniflari
{
    public class TanimKoliLimit : ITanimIslemleri
    {
        /// <summary>
        /// Shared user instance whose Servisler supply the distribution client behind every service
        /// call here.
        /// </summary>
        private Kullanici kullanici = Kullanici.Instance;

        /// <summary>
        /// Fresh server list, filled only by updateGrid and used there to find the stored state of
        /// the edited record.
        /// </summary>
        private PARCEL_LIMIT_S[] limitArray;
        /// <summary>
        /// Record being deleted, inserted or edited, shared between the public methods and
        /// frm_FormClosing.
        /// </summary>
        private PARCEL_LIMIT_S item;
        private FrmImport frmI;
        /// <summary>
        /// Lookup editors for the three attribute rows of the edit form; fillLookUps rebuilds all
        /// three on each call.
        /// </summary>
        private RepositoryItemLookUpEdit lookUp1;
        private RepositoryItemLookUpEdit lookUp2;
        private RepositoryItemLookUpEdit lookUp3;

        private ENUM_DETAIL[] mgArray;
        private ENUM_DETAIL[] knArray;
        private ENUM_DETAIL[] cnArray;

        /// <summary>
        /// Set by insert, updateButton and updateGrid, and read by vGridColSettings to decide
        /// whether the edit rows are configured.
        /// </summary>
        private Islem Mode { get; set; }
        private FrmEditInsertForm frm;

        private BindingSource bs;
        private GridView gv;

        public TanimKoliLimit() { }

        /// <summary>
        /// Must run before any other method, since every one of them reads bs or gv.
        /// </summary>
        public void init(BindingSource bs, GridView gv)
        {
            this.bs = bs;
            this.gv = gv;
        }

        /// <summary>
        /// Fetches three enum lists from the service and builds one lookup per list. Each lookup
        /// stores VALUE_ID in the bound field and displays VALUE_DISPLAY. Its dropdown first hides
        /// every column that PopulateColumns created and then shows only CODE and VALUE_DISPLAY. If
        /// either column name is missing, the indexer fails and the exception reaches the caller.
        /// </summary>
        private void fillLookUps()
        {
            lookUp1 = new RepositoryItemLookUpEdit();
            knArray = kullanici.Servisler.getDagitimClient().getEnumDetail("KAYNAK");
            lookUp1.DataSource = knArray;
            lookUp1.DisplayMember = "VALUE_DISPLAY";
            lookUp1.ValueMember = "VALUE_ID";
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
        }

        /// <summary>
        /// If the service call throws, the error is shown and the binding source keeps its previous
        /// list, but the grid columns are still configured.
        /// </summary>
        public void fillBinding()
        {
            try
            {
                bs.DataSource = kullanici.Servisler.getDagitimClient().getParcelLimitList();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "HATA", MessageBoxButtons.OK);
            }

            gridColSettings();
        }

        /// <summary>
        /// Position -1 means the binding source has no current row, so the method returns without
        /// asking anything.
        /// </summary>
        public void delete()
        {
            item = null;

            if (bs.Position != -1)
                item = (PARCEL_LIMIT_S)bs.Current;
            else
                return;

            DialogResult dialogResult = MessageBox.Show("'" + item.ID.ToString() + " kaydını silmek istediğinizden emin misiniz ?",
                "Sil", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (dialogResult == DialogResult.Yes)
            {
                try
                {
                    kullanici.Servisler.getDagitimClient().deleteParcelLimit(item);
                    // The list is reloaded only after a successful delete; on failure the error is
                    // shown and the grid keeps the old list.
                    fillBinding();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "HATA !", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }

        /// <summary>
        /// Binds a new empty record to a fresh dialog. The same closing handler saves it, because
        /// the form's islem is INSERT. Handlers are attached to each new form, so earlier dialogs
        /// do not receive them.
        /// </summary>
        public void insert()
        {
            Mode = Islem.INSERT;
            frm = new FrmEditInsertForm(Mode, getFormCaption());
            item = new PARCEL_LIMIT_S();
            frm.bindingSource1.DataSource = item;

            frm.FormClosing += frm_FormClosing;
            frm.Shown += frm_Shown;
            // Rows may still be empty before the form is shown; frm_Shown then applies the same
            // settings again.
            vGridColSettings(frm.vGridControl1);
            frm.ShowDialog();
        }

        public void updateButton()
        {
            Mode = Islem.EDIT;
            frm = new FrmEditInsertForm(Mode, getFormCaption());

            // A copy of bs.Current is bound, so a cancelled dialog leaves the listed object as it
            // was; a saved edit shows when the list is reloaded.
            item = (PARCEL_LIMIT_S)bs.Current;
            item = Funcs.kopya(item);
            frm.bindingSource1.DataSource = item;

            frm.FormClosing += frm_FormClosing;
            frm.Shown += frm_Shown;
            vGridColSettings(frm.vGridControl1);
            frm.ShowDialog();
        }

        /// <summary>
        /// Compares the current row with its stored copy property by property and sends an update
        /// only if some value differs.
        /// </summary>
        public void updateGrid()
        {
            Mode = Islem.EDIT;
            limitArray = kullanici.Servisler.getDagitimClient().getParcelLimitList();
            // bs.Current is the edited object itself, so after a grid edit it already holds the
            // new values and the fresh server list is the only copy of the old ones. The record is
            // found there by its ID, whatever the order or the rows added or removed elsewhere.
            item = (PARCEL_LIMIT_S)bs.Current;
            // If no server record has this ID, index is -1 and the array access below throws into
            // the catch, which shows the message.
            int index = Array.FindIndex(limitArray, s => s.ID == item.ID);

            try
            {
                PropertyInfo[] pi = item.GetType().GetProperties();
                bool update = false;

                foreach (PropertyInfo p in pi)
                {
                    // Pairs where both sides are null are skipped, so they count as equal.
                    if (item.GetType().GetProperty(p.Name).GetValue(item, null) != null || limitArray[index].GetType().GetProperty(p.Name).GetValue(limitArray[index], null) != null)
                    {
                        // Equals compares boxed values, so a QTY of 10 against 12 differs and ends
                        // the loop at once. When every property matches, no call is made.
                        if (!Equals(item.GetType().GetProperty(p.Name).GetValue(item, null), limitArray[index].GetType().GetProperty(p.Name).GetValue(limitArray[index], null)))
                        {
                            update = true;
                            break;
                        }
                    }
                }

                if (update)
                    kullanici.Servisler.getDagitimClient().updateParcelLimit(item);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void frm_Shown(object sender, EventArgs e)
        {
            // Takes the form from the sender so the settings reach the dialog that raised the
            // event.
            frm = sender as FrmEditInsertForm;
            vGridColSettings(frm.vGridControl1);
        }

        private void frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            frm = sender as FrmEditInsertForm;

            // A cancelled dialog saves nothing and returns before the reload.
            if (frm.secim == ClientRepository.Secim.IPTAL)
                return;

            // This is the new object from insert or the copy from updateButton, holding the values
            // entered in the dialog.
            item = (PARCEL_LIMIT_S)frm.bindingSource1.Current;

            try
            {
                // The form's own islem chooses between the insert and update service calls.
                if (frm.islem == Islem.INSERT)
                {
                    kullanici.Servisler.getDagitimClient().insertParcelLimit(item);
                }
                else if (frm.islem == Islem.EDIT)
                {
                    kullanici.Servisler.getDagitimClient().updateParcelLimit(item);
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "HATA !", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                // The dialog stays open with the entered values, to be saved again or cancelled.
                e.Cancel = true;
            }
            // Runs after a failed save too, so the grid is reloaded in both cases.
            fillBinding();
        }

        public void refresh()
        {
            fillBinding();
        }

        /// <summary>
        /// Shows the three attribute texts and the quantity as read-only columns in that order and
        /// hides the ID fields. The first column name that is missing throws, leaving the earlier
        /// settings applied and the rest skipped.
        /// </summary>
        public void gridColSettings()
        {
            try
            {

                gv.Columns["MATERIAL_ATTRIBUTE1"].VisibleIndex = 0;
                gv.Columns["MATERIAL_ATTRIBUTE1"].Width = 150;
                gv.Columns["MATERIAL_ATTRIBUTE1"].OptionsColumn.AllowEdit = false;
                gv.Columns["MATERIAL_ATTRIBUTE1"].Caption = "KAYNAK";

                gv.Columns["MATERIAL_ATTRIBUTE2"].VisibleIndex = 1;
                gv.Columns["MATERIAL_ATTRIBUTE2"].Width = 150;
                gv.Columns["MATERIAL_ATTRIBUTE2"].OptionsColumn.AllowEdit = false;
                gv.Columns["MATERIAL_ATTRIBUTE2"].Caption = "CİNSİYET";

                gv.Columns["MATERIAL_ATTRIBUTE3"].VisibleIndex = 2;
                gv.Columns["MATERIAL_ATTRIBUTE3"].Width = 150;
                gv.Columns["MATERIAL_ATTRIBUTE3"].OptionsColumn.AllowEdit = false;
                gv.Columns["MATERIAL_ATTRIBUTE3"].Caption = "MAL GRUBU";

                gv.Columns["QTY"].VisibleIndex = 3;
                gv.Columns["QTY"].Width = 100;
                gv.Columns["QTY"].OptionsColumn.AllowEdit = false;
                gv.Columns["QTY"].Caption = "KOLİ ADET";

                gv.Columns["ID"].Visible = false;
                gv.Columns["MATERIAL_ATTRIBUTE1_ID"].Visible = false;
                gv.Columns["MATERIAL_ATTRIBUTE2_ID"].Visible = false;
                gv.Columns["MATERIAL_ATTRIBUTE3_ID"].Visible = false;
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
            return " KOLİ LİMİT TANIM";
        }

        /// <summary>
        /// The rows are set up only when Mode is unset or INSERT, so an edit dialog keeps its
        /// default rows. The three ID rows get the lookups, the display text rows and ID are
        /// hidden, and the quantity row stays editable.
        /// </summary>
        public void vGridColSettings(VGridControl grid)
        {
            if (Mode == default(Islem) || Mode == Islem.INSERT)
            {
                // With no rows, nothing is configured, and fillLookUps is not called either.
                if (grid.Rows.Count != 0)
                {
                    fillLookUps();
                    grid.Rows["rowMATERIAL_ATTRIBUTE1_ID"].Properties.ReadOnly = false;
                    grid.Rows["rowMATERIAL_ATTRIBUTE1_ID"].Index = 0;
                    grid.Rows["rowMATERIAL_ATTRIBUTE1_ID"].Properties.RowEdit = lookUp1;
                    grid.Rows["rowMATERIAL_ATTRIBUTE1_ID"].Properties.Caption = "KAYNAK";

                    grid.Rows["rowMATERIAL_ATTRIBUTE2_ID"].Properties.ReadOnly = false;
                    grid.Rows["rowMATERIAL_ATTRIBUTE2_ID"].Index = 1;
                    grid.Rows["rowMATERIAL_ATTRIBUTE2_ID"].Properties.RowEdit = lookUp2;
                    grid.Rows["rowMATERIAL_ATTRIBUTE2_ID"].Properties.Caption = "CİNSİYET"; 

                    grid.Rows["rowMATERIAL_ATTRIBUTE3_ID"].Properties.ReadOnly = false;
                    grid.Rows["rowMATERIAL_ATTRIBUTE3_ID"].Index = 2;
                    grid.Rows["rowMATERIAL_ATTRIBUTE3_ID"].Properties.RowEdit = lookUp3;
                    grid.Rows["rowMATERIAL_ATTRIBUTE3_ID"].Properties.Caption = "MAL GRUBU";

                    grid.Rows["rowQTY"].Properties.ReadOnly = false;
                    grid.Rows["rowQTY"].Index = 3;
                    grid.Rows["rowQTY"].Properties.Caption = "KOLİ ADET";

                    grid.Rows["rowID"].Visible = false;
                    grid.Rows["rowMATERIAL_ATTRIBUTE1"].Visible = false;
                    grid.Rows["rowMATERIAL_ATTRIBUTE2"].Visible = false;
                    grid.Rows["rowMATERIAL_ATTRIBUTE3"].Visible = false;

                    grid.Width = 400;
                }
            }

        }
        public void setMenuItems(BarButtonItem bInsert, BarButtonItem bDelete) { }
        /// <summary>
        /// Reads the first worksheet of the chosen file and sends its cells to the service. The
        /// server's response lines are shown in FrmImport, and then the list is reloaded.
        /// </summary>
        public void import()
        {
            OpenFileDialog op = new OpenFileDialog();
            DialogResult result = op.ShowDialog();
            if (result == DialogResult.OK)
            {
                // A wait form is shown only if none is active, so an existing one is reused.
                if (SplashScreenManager.Default == null)
                    SplashScreenManager.ShowForm(typeof(WaitForm2), true, true);

                Microsoft.Office.Interop.Excel.Application xlApp = new Microsoft.Office.Interop.Excel.Application();
                Workbooks wbs = xlApp.Workbooks;

                Microsoft.Office.Interop.Excel.Range xlRange = null;
                Microsoft.Office.Interop.Excel.Workbook wb = null;
                Microsoft.Office.Interop.Excel.Worksheet ws = null;

                try
                {
                    xlApp.Visible = false;
                    xlApp.ScreenUpdating = false;
                    xlApp.DisplayAlerts = false;
                    wb = wbs.Open(op.FileName);
                    ws = wb.Worksheets[1] as Microsoft.Office.Interop.Excel.Worksheet;
                    // The range runs from A1 to the last filled cell, found by going right along
                    // row 1 and then down that last column. For example, headers in A1:D1 and
                    // values down to D20 give the range A1:D20.
                    xlRange = ws.Range["A1"];
                    xlRange = xlRange.get_End(XlDirection.xlToRight);
                    xlRange = xlRange.get_End(XlDirection.xlDown);
                    string address = xlRange.get_AddressLocal(false, false, XlReferenceStyle.xlA1);
                    xlRange = ws.Range["A1", address];
                    // Value2 returns a two-dimensional array of raw cell values, which
                    // Funcs.ToJaggedArray turns into rows for the service call.
                    object[,] arr = xlRange.Value2;

                    Funcs funcs = new Funcs();
                    object[][] jagged = funcs.ToJaggedArray(arr);
                    string[] response = kullanici.Servisler.getDagitimClient().importParcelLimit(jagged);
                    frmI = new FrmImport();
                    frmI.memoHata.Lines = response;
                    frmI.ShowDialog();

                    fillBinding();
                    gv.RefreshData();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "HATA !", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                finally
                {
                    xlRange = null;
                    // The workbook is closed and Excel quit only if the file opened; if Open
                    // threw, wb is null and this step is skipped.
                    if (wb != null && xlApp != null)
                    {
                        wb.Close();
                        Marshal.ReleaseComObject(ws);
                        Marshal.ReleaseComObject(wb);
                        xlApp.Quit();
                    }
                    xlApp = null;
                }

                if (SplashScreenManager.Default != null)
                    if (SplashScreenManager.Default.IsSplashFormVisible) SplashScreenManager.CloseForm();
            }
        }
        /// <summary>
        /// Writes the listed records to a new workbook and lets the user save it. A header row is
        /// written once, before the first record, so three records fill rows 1 to 4. An empty list
        /// writes no header and leaves the sheet blank.
        /// </summary>
        public void export()
        {
            if (SplashScreenManager.Default == null)
                SplashScreenManager.ShowForm(typeof(WaitForm2), true, true);

            Microsoft.Office.Interop.Excel._Application Excel = new Microsoft.Office.Interop.Excel.Application();
            Microsoft.Office.Interop.Excel._Workbook WorkBook = Excel.Workbooks.Add();
            Microsoft.Office.Interop.Excel._Worksheet WorkSheet = null;

            try
            {
                WorkSheet = WorkBook.ActiveSheet;
                WorkSheet.Name = "Koli Limit";

                int exc_row = 1;
                int exc_col = 1;

                // Columns A to C are formatted as text, so the attribute values are kept as
                // entered, and D holds the quantity as a whole number.
                WorkSheet.Columns["A"].NumberFormat = "@";
                WorkSheet.Columns["B"].NumberFormat = "@";
                WorkSheet.Columns["C"].NumberFormat = "@";
                WorkSheet.Columns["D"].NumberFormat = "##0";

                // This is the array that fillBinding put into the binding source from
                // getParcelLimitList.
                PARCEL_LIMIT_S[] item_list = (PARCEL_LIMIT_S[])bs.DataSource;

                for (int i = 0; i < item_list.Length; i++)
                {
                    if (exc_row == 1)
                    {
                        for (var j = 0; j < 4; j++)
                        {
                            switch (j)
                            {
                                case 0:
                                    WorkSheet.Cells[exc_row, exc_col] = "KAYNAK";
                                    break;
                                case 1:
                                    WorkSheet.Cells[exc_row, exc_col] = "CİNSİYET";
                                    break;
                                case 2:
                                    WorkSheet.Cells[exc_row, exc_col] = "MAL GRUBU";
                                    break;
                                case 3:
                                    WorkSheet.Cells[exc_row, exc_col] = "KOLİ ADET";
                                    break;
                            }
                            exc_col++;
                        }
                        exc_row++;
                        exc_col = 1;
                    }

                    for (var j = 0; j < 4; j++)
                    {
                        switch (j)
                        {
                            case 0:
                                // The three attribute values and the quantity are written as
                                // strings through ToString.
                                WorkSheet.Cells[exc_row, exc_col] = item_list[i].MATERIAL_ATTRIBUTE1.ToString();
                                break;
                            case 1:
                                WorkSheet.Cells[exc_row, exc_col] = item_list[i].MATERIAL_ATTRIBUTE2.ToString();
                                break;
                            case 2:
                                WorkSheet.Cells[exc_row, exc_col] = item_list[i].MATERIAL_ATTRIBUTE3.ToString();
                                break;
                            case 3:
                                WorkSheet.Cells[exc_row, exc_col] = item_list[i].QTY.ToString();
                                break;
                        }
                        exc_col++;
                    }

                    exc_col = 1;
                    exc_row++;
                }

                SaveFileDialog saveFile1 = new SaveFileDialog();
                saveFile1.Filter = "Excel files (*.xlsx)|*.xlsx|All files (*.*)|*.*";
                // FilterIndex is one-based, so 2 selects the all-files filter by default.
                saveFile1.FilterIndex = 2;

                // The wait form is closed before the save dialog opens.
                if (SplashScreenManager.Default != null)
                    if (SplashScreenManager.Default.IsSplashFormVisible) SplashScreenManager.CloseForm();

                if (saveFile1.ShowDialog() == DialogResult.OK)
                {
                    WorkBook.SaveAs(saveFile1.FileName);
                    MessageBox.Show("Aktarım Başarılı.");
                }

            }
            catch (Exception exc) { MessageBox.Show(exc.Message); }
            finally
            {
                // Quits Excel whether or not the workbook was saved.
                Excel.Quit();
                WorkBook = null;
                Excel = null;
                // The wait form is closed also when the export failed before the save dialog.
                Funcs.closeWaitForm();
            }

        }
        public void report() { }
    }
}
