/*
 * Keeps a list of sales factor records in step with a service client. It loads them into a
 * BindingSource and GridView supplied by the caller, edits one record at a time in a dialog with a
 * vertical grid, and sends edits back to the service. It also imports rows from the first sheet of
 * an Excel workbook. init must run first, because the list methods use the bs and gv it stores.
 * The shared Mode and item fields carry state from insert or updateButton into vGridColSettings
 * and the dialog's Shown and FormClosing handlers. After a save or an import, fillBinding reloads
 * the list and applies the grid column layout again.
 */
using System;
using System.Windows.Forms;
using ZalveRel.Global;
using ZalveRel.Moduller.Giris;
using ZalveRel.Moduller.Tanimlar.GenelTanimFormu;
using ZalveRel.Moduller.GenelTanimFormu;
using CalmeVel.EltevanServiceReferenceCL;
using ClientRepository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars;
using Excel = Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;
using System.Reflection;
using Microsoft.CSharp.RuntimeBinder;
using Binder = Microsoft.CSharp.RuntimeBinder.Binder;

namespace ZalveRel.Moduller.Genel.TanimSiniflari
{
    public class TanimTrendKatsayi:ITanimIslemleri
    {
        Islem mode;
        /// <summary>
        /// Every service call goes through the Servisler clients of this shared Kullanici instance.
        /// </summary>
        Kullanici kullanici = Kullanici.Instance;
        SALES_FACTOR_S[] factorArray;
        /// <summary>
        /// The working record: the new or copied record bound to the dialog, the current row in
        /// delete and updateGrid, and the dialog's record again once it closes.
        /// </summary>
        SALES_FACTOR_S item;
        FrmImport frmI;

        BindingSource bs;
        GridView gv;
        /// <summary>
        /// Set by insert and updateButton; vGridColSettings lays out rows only when it is INSERT or
        /// EDIT.
        /// </summary>
        private Islem Mode
        {
            get { return mode; }
            set { mode = value; }
        }
        /// <summary>
        /// fillLookUps rebuilds both lookups each time the dialog rows are laid out, so the company
        /// and main group lists are fetched again on every call.
        /// </summary>
        private RepositoryItemLookUpEdit lookUp1;
        private RepositoryItemLookUpEdit lookUp2;
        private ENUM_DETAIL[] mgArray;
        private COMPANY_S[] cmArray;
        FrmEditInsertForm frm;
        public TanimTrendKatsayi()
        {
            
        }

        /// <summary>
        /// Must be called before fillBinding, delete, updateButton, updateGrid or import, which
        /// read bs and gv with no null checks.
        /// </summary>
        public void init(BindingSource bs, GridView gv)
        {
            this.bs = bs;
            this.gv = gv;
        }

        private void fillLookUps()
        {
            lookUp1 = new RepositoryItemLookUpEdit();
            cmArray = kullanici.Servisler.getGenelClient().getCompanyList();
            lookUp1.DataSource = cmArray;

            lookUp1.DisplayMember = "NAME";
            lookUp1.ValueMember = "ID";
            lookUp1.PopulateColumns();
            // Hides only column index 2 of the columns PopulateColumns built from COMPANY_S; which
            // field that is follows that type's property order.
            for (int i = 2; i < 3; i++)
            {
                lookUp1.Columns[i].Visible = false;
            }

            lookUp2 = new RepositoryItemLookUpEdit();
            mgArray = kullanici.Servisler.getDagitimClient().getEnumDetail("MAINGROUP");
            lookUp2.DataSource = mgArray;

            lookUp2.DisplayMember = "VALUE_DISPLAY";
            lookUp2.ValueMember = "VALUE_ID";
            lookUp2.PopulateColumns();
            // Hides columns 3 and 4 of those built from ENUM_DETAIL.
            for (int i = 3; i < 5; i++)
            {
                lookUp2.Columns[i].Visible = false;
            }
        }

        public void fillBinding()
        {
            try
            {
                // A failed load is shown and leaves the previous data source in place; the column
                // layout below is still applied.
                bs.DataSource = kullanici.Servisler.getDagitimClient().getSalesFactor();       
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

            // Position -1 means there is no current row, as with an empty list, so no question is
            // asked.
            if (bs.Position != -1)
                item = (SALES_FACTOR_S)bs.Current;
            else
                return;

            DialogResult dr = MessageBox.Show("'" + item.ID.ToString() + " kaydını silmek istediğinizden emin misiniz ?",
                 "Sil", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == System.Windows.Forms.DialogResult.Yes)
            {
                try
                {
                    fillBinding();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "HATA !", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        public void insert()
        {
            Mode = Islem.INSERT;
            // The dialog is bound to a new empty record. vGridColSettings runs now and again on
            // Shown; if the grid has no rows yet, this first call returns early.
            frm = new FrmEditInsertForm(Mode, getFormCaption());
            item = new SALES_FACTOR_S();
            frm.bindingSource1.DataSource = item;
            frm.FormClosing += new FormClosingEventHandler(frm_FormClosing);
            frm.Shown += new EventHandler(frm_Shown);
            vGridColSettings(frm.vGridControl1);

            // ShowDialog blocks; any saving happens in frm_FormClosing.
            frm.ShowDialog();

        }

        public void updateButton()
        {
            Mode = Islem.EDIT;
            frm = new FrmEditInsertForm(Mode, getFormCaption());
            // The edit dialog is bound to a copy of the current list record, so a cancelled edit
            // leaves the list row as it was; a saved edit shows when the list is reloaded.
            item = (SALES_FACTOR_S)bs.Current;
            item = Funcs.kopya(item);
            frm.bindingSource1.DataSource = item;
            frm.FormClosing += new FormClosingEventHandler(frm_FormClosing);
            frm.Shown += new EventHandler(frm_Shown);
            vGridColSettings(frm.vGridControl1);
            frm.ShowDialog();
        }

        public void updateGrid()
        {

            Mode = Islem.EDIT;

            // Compares the grid's current row with the service's copy of the same record. This
            // fetch is separate from the list bound to bs.
            factorArray = kullanici.Servisler.getDagitimClient().getSalesFactor();      

            item = (SALES_FACTOR_S)bs.Current;
            // The matching record is picked from the freshly fetched list by its ID, whatever
            // order the service returns.
            int curIndex = Array.FindIndex(factorArray, s => s.ID == item.ID);
            // If no fetched record has the ID, curIndex is -1 and indexing factorArray throws
            // inside this try, so the error is shown and nothing is sent.
            try
            {
                System.Reflection.PropertyInfo[] props = item.GetType().GetProperties();

                bool changed = false;
                foreach (System.Reflection.PropertyInfo propInfo in props)
                {
                    // A property is compared only when at least one side is non-null. The loop
                    // stops at the first pair that is unequal by the != operator on the two object
                    // values, and one update call follows.
                    if (item.GetType().GetProperty(propInfo.Name).GetValue(item, null) != null ||
                        factorArray[curIndex].GetType().GetProperty(propInfo.Name).GetValue(factorArray[curIndex], null) != null)
                    {
                        if (item.GetType().GetProperty(propInfo.Name).GetValue(item, null) != factorArray[curIndex].GetType().GetProperty(propInfo.Name).GetValue(factorArray[curIndex], null))
                        {
                            changed = true;

                            break;
                        }
                    }
                }
                if (changed)
                    kullanici.Servisler.getDagitimClient().updateSalesFactor(item);
                
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        private void frm_Shown(object sender, EventArgs e)
        {
            // frm is set from sender so the layout goes to the dialog that raised Shown.
            frm = sender as FrmEditInsertForm;
            vGridColSettings(frm.vGridControl1);

        }

        private void frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            frm = sender as FrmEditInsertForm;
            // A cancelled dialog closes without saving or reloading.
            if (frm.secim == Secim.IPTAL)
                return;


            item = (SALES_FACTOR_S)frm.bindingSource1.Current;
            try
            {

                if (frm.islem == Islem.INSERT)
                {
                }
                else if (frm.islem == Islem.EDIT)
                {

                    // In edit mode the dialog's bound copy is sent as the update.
                    kullanici.Servisler.getDagitimClient().updateSalesFactor(item);

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "HATA !", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The dialog stays open with the entered values, to be saved again or cancelled.
                e.Cancel = true;
            }

            // The reload also runs when the save failed and the close was cancelled.
            fillBinding();


        }

        public void refresh()
        {
            fillBinding();
        }

        /// <summary>
        /// Sets a fixed order (ID, COMPANY, MAINGROUP, CALENDAR_ID, FACTOR), all read-only in the
        /// list, and hides the three ID columns. An error on any column skips the remaining
        /// settings and is shown as one message.
        /// </summary>
        public void gridColSettings()
        {
            try
            {
                gv.Columns["ID"].VisibleIndex = 0;
                gv.Columns["ID"].Width = 50;
                gv.Columns["ID"].OptionsColumn.AllowEdit = false;

                gv.Columns["COMPANY"].VisibleIndex = 1;
                gv.Columns["COMPANY"].Width = 150;
                gv.Columns["COMPANY"].OptionsColumn.AllowEdit = false;
                gv.Columns["COMPANY"].Caption = "FİRMA KODU";

                gv.Columns["MAINGROUP"].VisibleIndex = 2;
                gv.Columns["MAINGROUP"].Width = 150;
                gv.Columns["MAINGROUP"].OptionsColumn.AllowEdit = false;
                gv.Columns["MAINGROUP"].Caption = "ÜRÜN GRUBU";               

                gv.Columns["CALENDAR_ID"].VisibleIndex = 3;
                gv.Columns["CALENDAR_ID"].Width = 100;
                gv.Columns["CALENDAR_ID"].OptionsColumn.AllowEdit = false;
                gv.Columns["CALENDAR_ID"].Caption = "TARİH";

                gv.Columns["FACTOR"].VisibleIndex = 4;
                gv.Columns["FACTOR"].Width = 100;
                gv.Columns["FACTOR"].OptionsColumn.AllowEdit = false;
                gv.Columns["FACTOR"].Caption = "KATSAYI";

                gv.Columns["MAINGROUP_ID"].Visible = false;
                gv.Columns["COMPANY_ID"].Visible = false;
                gv.Columns["STORETYPE_ID"].Visible = false;
               
            }
            catch (Exception err)
            {
                MessageBox.Show("Alan tanımları hatalı" + err.Message);
            }
        }

        public void destroy()
        {
        }

        /// <summary>
        /// Used as the title of both the insert and the edit dialog.
        /// </summary>
        public string getFormCaption()
        {
            return " TREND KATSAYI TANIM";
        }

        public void vGridColSettings(DevExpress.XtraVerticalGrid.VGridControl grid)
        {

            if (Mode == Islem.EDIT || Mode == Islem.INSERT)
            {
                // Verigridotomatikolarak tüm alanları getiriyor
                if (grid.Rows.Count == 0)
                    return;

                fillLookUps();

                // Rows are addressed as "row" plus the field name. The ID row is read-only. The
                // company and main group ID rows edit through the lookups, which show names and
                // store IDs.
                grid.Rows["rowID"].Properties.ReadOnly = true;
                grid.Rows["rowID"].Index = 0;

                grid.Rows["rowCOMPANY_ID"].Properties.ReadOnly = false;
                grid.Rows["rowCOMPANY_ID"].Index = 1;
                grid.Rows["rowCOMPANY_ID"].Properties.RowEdit = lookUp1;
                grid.Rows["rowCOMPANY_ID"].Properties.Caption = "FİRMA ADI";

                grid.Rows["rowMAINGROUP_ID"].Properties.ReadOnly = false;
                grid.Rows["rowMAINGROUP_ID"].Index = 2;
                grid.Rows["rowMAINGROUP_ID"].Properties.RowEdit = lookUp2;
                grid.Rows["rowMAINGROUP_ID"].Properties.Caption = "ÜRÜN GRUBU";

                grid.Rows["rowCALENDAR_ID"].Properties.ReadOnly = false;
                grid.Rows["rowCALENDAR_ID"].Index = 3;
                grid.Rows["rowCALENDAR_ID"].Properties.Caption = "TARİH";

                grid.Rows["rowFACTOR"].Properties.ReadOnly = false;
                grid.Rows["rowFACTOR"].Index = 4;
                grid.Rows["rowFACTOR"].Properties.Caption = "KATSAYI";

                // MAINGROUP and COMPANY are hidden; their values are chosen through the lookups on
                // the ID rows.
                grid.Rows["rowMAINGROUP"].Visible = false;
                grid.Rows["rowCOMPANY"].Visible = false;

                grid.Width = 400;
            }
        }

        public void setMenuItems(BarButtonItem bInsert, BarButtonItem bDelete)
        {
        }

        public void import()
        {
            // Cancelling the file dialog ends the import with nothing done.
            OpenFileDialog ofd = new OpenFileDialog();
            DialogResult dr = ofd.ShowDialog();
            if (dr == DialogResult.OK)
            {
                // The wait form is shown only if none is open already, and it is closed after the
                // import below.
                if (DevExpress.XtraSplashScreen.SplashScreenManager.Default == null)
                    DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(WaitForm2), true, true);
                // Excel object
                Excel.Application objExcel = new Excel.Application();
                Excel.Workbooks workbooks = objExcel.Workbooks;

                // Noticy declaire another objects for release
                Excel.Range xlRange = null;
                Excel.Workbook objWorkbook = null;
                Excel.Worksheet objWorksheet = null;

                try
                {
                    // Config Object
                    objExcel.Visible = false;
                    objExcel.ScreenUpdating = false;
                    objExcel.DisplayAlerts = false;

                    // Oppen a workbook
                    objWorkbook = workbooks.Open(ofd.FileName);
                    objWorksheet = ((Excel.Worksheet)objWorkbook.Worksheets[1]);

                    // Finds the data block from A1: End(xlToRight) reaches the last filled cell of
                    // row 1, then End(xlDown) reaches the last filled cell below it. With headers
                    // in A1:D1 and data down to D50, the address is D50 and the range is A1:D50. A
                    // gap in row 1 or in that last column ends the block early.
                    xlRange = objWorksheet.Range["A1"];
                    xlRange = xlRange.get_End(Excel.XlDirection.xlToRight);
                    xlRange = xlRange.get_End(Excel.XlDirection.xlDown);

                    string address = xlRange.get_Address(false, false, Excel.XlReferenceStyle.xlA1);

                    xlRange = objWorksheet.Range["A1", address];

                    // For a block of several cells, Value2 gives a 1-based two-dimensional array
                    // of raw values, which is converted to rows for the service. If the block is a
                    // single cell, the cast throws and the catch shows the error.
                    object[,] arr1 = (object[,])xlRange.Value2;

                    Funcs f = new Funcs();
                    object[][] veri = f.ToJaggedArray<object>(arr1);

                    // The service returns message lines for the import; they are listed in
                    // FrmImport's memo before the list is reloaded.
                    string[] hatalar = kullanici.Servisler.getDagitimClient().importSalesFactor(veri);

                    frmI = new FrmImport();
                    frmI.memoHata.Lines = hatalar;
                    frmI.ShowDialog();

                    fillBinding();
                    gv.RefreshData();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "HATA !", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    xlRange = null;
                    // Close, COM release and Quit run only when a workbook was opened.
                    if (objWorkbook != null && objExcel != null)
                    {
                        objWorkbook.Close();
                        Marshal.ReleaseComObject(objWorksheet);
                        Marshal.ReleaseComObject(objWorkbook);
                        objExcel.Quit();
                    }
                    objExcel = null;
                }
                // This runs after the import, also when it failed and the error was shown.
                if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null)
                    if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                        DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();               
            }
        }

        public void export()
        {
            
        }

        public void report()
        {
            
        }




    }
}
