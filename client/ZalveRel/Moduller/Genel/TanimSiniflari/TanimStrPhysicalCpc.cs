/*
 * Loads, edits and imports store capacity rows of type STR_PHYSICAL_CPC_S for a generic definition
 * screen, and saves them through the distribution service client. The host passes a BindingSource
 * and GridView to init. fillBinding then fetches all rows into that source and lays out the grid
 * columns. Editing opens a modal FrmEditInsertForm bound to a copy of the current row; the form's
 * closing handler sends the copy to updateStrPhysicalCpc and reloads the list. updateGrid saves
 * the current row after comparing it with a fresh fetch. Captions, column order and the first
 * lookup's enum list depend on whether the project string is "MNS".
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using System.ServiceModel;
using CalmeVel.EltevanServiceReferenceCL;
using ZalveRel.Moduller.Giris;
using ClientRepository;
using ZalveRel.Global;
using ZalveRel.Moduller.Tanimlar.GenelTanimFormu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraGrid.Views.Grid;


namespace ZalveRel.Moduller.Genel.TanimSiniflari
{
    /// <summary>
    /// Implements ITanimIslemleri for the capacity screen. insert, destroy, setMenuItems, export
    /// and report have empty bodies here. init must run before any method that uses bs or gv, since
    /// they are read without a null check.
    /// </summary>
    public class TanimStrPhysicalCpc : GenelTanimFormu.ITanimIslemleri
    {
        /// <summary>
        /// Filled only by updateGrid, to find the stored version of the current row by its ID.
        /// </summary>
        private STR_PHYSICAL_CPC_S[] strArray;
        /// <summary>
        /// Shared by delete, updateButton, updateGrid and the closing handler, and each of them
        /// overwrites it; after updateButton it holds a copy rather than the listed object.
        /// </summary>
        private STR_PHYSICAL_CPC_S item;
        private FrmImport frmI;

        /// <summary>
        /// Built again by fillLookUps on each vGridColSettings call, so each call fetches the enum
        /// lists from the service anew.
        /// </summary>
        private RepositoryItemLookUpEdit lookUp1, lookUp2;
        private ENUM_DETAIL[] gnArray, mgArray;

        /// <summary>
        /// Reassigned from the event sender in both form handlers.
        /// </summary>
        private FrmEditInsertForm frm;
        private BindingSource bs;

        private GridView gv;

        /// <summary>
        /// vGridColSettings does nothing unless this is EDIT or INSERT; updateButton and updateGrid
        /// set EDIT, and nothing in this class sets INSERT.
        /// </summary>
        private Islem mode;

        private Islem Mode
        {
            get { return mode; }
            set { mode = value; }
        }

        /// <summary>
        /// These initializers run at construction, so the service client must already be usable
        /// when the class is created; prj is read once and then kept.
        /// </summary>
        Kullanici kullanici = ZalveRel.Moduller.Giris.Kullanici.Instance;
        String prj = ZalveRel.Moduller.Giris.Kullanici.Instance.Servisler.getDagitimClient().getProject();

        public TanimStrPhysicalCpc() { }

        public void init(BindingSource bs, GridView gv)
        {
            this.bs = bs;
            this.gv = gv;
        }

        /// <summary>
        /// The first lookup lists PRODUCTTYPE values in the "MNS" project and GENDER values
        /// otherwise; the second lists MAINGROUP values in both cases.
        /// </summary>
        private void fillLookUps()
        {
            if (prj == "MNS")
            {
                gnArray = kullanici.Servisler.getDagitimClient().getEnumDetail("PRODUCTTYPE");
                mgArray = kullanici.Servisler.getDagitimClient().getEnumDetail("MAINGROUP");
            }

            else
            {
                gnArray = kullanici.Servisler.getDagitimClient().getEnumDetail("GENDER");
                mgArray = kullanici.Servisler.getDagitimClient().getEnumDetail("MAINGROUP");
            }  

            lookUp1 = new RepositoryItemLookUpEdit();
            lookUp1.DataSource = gnArray;
            lookUp1.DisplayMember = "VALUE_DISPLAY";
            lookUp1.ValueMember = "VALUE_ID";
            lookUp1.PopulateColumns();

            // PopulateColumns builds columns from the ENUM_DETAIL fields; the ones at positions 3
            // and 4 are hidden. This needs at least five columns, or indexing throws.
            for (int i = 3; i < 5; i++)
                lookUp1.Columns[i].Visible = false;

            lookUp2 = new RepositoryItemLookUpEdit();
            lookUp2.DataSource = mgArray;
            lookUp2.DisplayMember = "VALUE_DISPLAY";
            lookUp2.ValueMember = "VALUE_ID";
            lookUp2.PopulateColumns();

            for (int i = 3; i < 5; i++)
                lookUp2.Columns[i].Visible = false;
        }

        /// <summary>
        /// If the fetch fails, the message is shown and the previous data source stays.
        /// gridColSettings still runs afterwards, so the column layout is applied even after a
        /// failed reload.
        /// </summary>
        public void fillBinding()
        {
            try
            {
                bs.DataSource = kullanici.Servisler.getDagitimClient().getStrPhysicalCpc();
            }

            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "HATA", MessageBoxButtons.OK);
            }
            gridColSettings();
        }

        public void delete()
        {
            item = null;
            // Position -1 means the list has no current row, as when it is empty, so the method
            // returns without asking.
            if (bs.Position != -1)
                item = (STR_PHYSICAL_CPC_S)bs.Current;
            else
                return;

            System.Windows.Forms.DialogResult dlResult = MessageBox.Show("'" + item.ID.ToString() + " kaydını silmek istediğinizden emin misiniz ?", "Sil", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            // On Yes the list is reloaded from the service; on No nothing happens.
            if (dlResult == DialogResult.Yes)
            {
                try
                {
                    fillBinding();
                }

                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message, "HATA !", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        public void insert()
        {

        }

        /// <summary>
        /// Opens the edit form for the current row and blocks until it closes. The handlers are
        /// attached before ShowDialog because ShowDialog returns only after closing.
        /// vGridColSettings runs here and again in frm_Shown; its row-count check skips the work
        /// while the vertical grid has no rows yet.
        /// </summary>
        public void updateButton()
        {
            Mode = Islem.EDIT;
            frm = new FrmEditInsertForm(Mode, getFormCaption());
            item = (STR_PHYSICAL_CPC_S)bs.Current;
            // A copy of the row is bound, so a cancelled edit leaves the listed object as it was;
            // a saved edit shows when the list is reloaded.
            item = Funcs.kopya(item);
            frm.bindingSource1.DataSource = item;
            frm.FormClosing += new System.Windows.Forms.FormClosingEventHandler(frm_FormClosing);
            frm.Shown += new EventHandler(frm_Shown);
            vGridColSettings(frm.vGridControl1);
            frm.ShowDialog();

        }

        /// <summary>
        /// Fetches the whole list again to compare the current row against its stored version.
        /// </summary>
        public void updateGrid()
        {
            Mode = Islem.EDIT;

            strArray = kullanici.Servisler.getDagitimClient().getStrPhysicalCpc();
            item = (STR_PHYSICAL_CPC_S)bs.Current;
            // The row is found in the newly fetched array by its ID, whatever the order or count
            // the service returns.
            int secilenSatirIndex = Array.FindIndex(strArray, s => s.ID == item.ID);
            // If the ID is no longer in the new array, FindIndex gives -1 and the indexing below
            // throws inside this try; the message is shown and nothing is sent.
            try
            {
                PropertyInfo[] pInfo = item.GetType().GetProperties();
                Boolean update = false;

                // Properties that are null on both sides are skipped. The first property whose
                // values differ sets update and stops the loop, so only one difference is needed
                // to trigger a save.
                foreach (PropertyInfo info in pInfo)
                {
                    if (item.GetType().GetProperty(info.Name).GetValue(item, null) != null || strArray[secilenSatirIndex].GetType().GetProperty(info.Name).GetValue(strArray[secilenSatirIndex], null) != null)
                    {
                        if (!(item.GetType().GetProperty(info.Name).GetValue(item, null) == strArray[secilenSatirIndex].GetType().GetProperty(info.Name).GetValue(strArray[secilenSatirIndex], null)))
                        {
                            update = true;
                            break;
                        }
                    }
                }
                if (update)
                    kullanici.Servisler.getDagitimClient().updateStrPhysicalCpc(item);
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Reapplies the vertical grid settings once the form is visible and its rows exist.
        /// </summary>
        void frm_Shown(object sender, EventArgs e)
        {
            frm = sender as FrmEditInsertForm;
            vGridColSettings(frm.vGridControl1);
        }

        /// <summary>
        /// A cancelled form returns early, with no save and no reload. Only EDIT sends an update;
        /// any other islem value goes straight to the reload.
        /// </summary>
        void frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            frm = sender as FrmEditInsertForm;
            if (frm.secim == Secim.IPTAL)
                return;

            // The edited object is taken back from the form's binding source, which was bound to
            // a copy of the current list row.
            item = (STR_PHYSICAL_CPC_S)frm.bindingSource1.Current;

            try
            {
                if (frm.islem == Islem.EDIT)
                {
                    kullanici.Servisler.getDagitimClient().updateStrPhysicalCpc(item);
                }
            }

            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "HATA !", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The form stays open with the entered values, to be saved again or cancelled.
                e.Cancel = true;
            }
            // Runs after both a successful and a failed save, so the list reflects what the
            // service now holds.
            fillBinding();
        }

        public void refresh()
        {
            fillBinding();
        }

        /// <summary>
        /// The column names must match properties of the bound rows. The first missing name throws
        /// and skips every setting after it, then the message is shown. Only the two quantity
        /// columns are left editable in the grid.
        /// </summary>
        public void gridColSettings()
        {
            
            try
            {
                gv.Columns["ID"].VisibleIndex = 0;
                gv.Columns["ID"].Width = 50;
                gv.Columns["ID"].OptionsColumn.AllowEdit = false;

                gv.Columns["STORE"].VisibleIndex = 1;
                gv.Columns["STORE"].Width = 150;
                gv.Columns["STORE"].OptionsColumn.AllowEdit = false;
                gv.Columns["STORE"].Caption = "MAĞAZA";

                gv.Columns["MATERIAL_ENUM1_VALUE_DISPLAY"].Width = 150;
                gv.Columns["MATERIAL_ENUM1_VALUE_DISPLAY"].OptionsColumn.AllowEdit = false;

                // In "MNS" the ENUM2 column comes before ENUM1 (indexes 2 and 3); otherwise ENUM1
                // comes first.
                if (prj == "MNS")
                {
                    gv.Columns["MATERIAL_ENUM1_VALUE_DISPLAY"].Caption = "ÜRÜN CİNSİ";
                    gv.Columns["MATERIAL_ENUM2_VALUE_DISPLAY"].VisibleIndex = 2;
                    gv.Columns["MATERIAL_ENUM1_VALUE_DISPLAY"].VisibleIndex = 3;
                    gv.Columns["OPTION_QTY"].Caption = "SKU ADET";
                }

                else
                {
                    gv.Columns["MATERIAL_ENUM1_VALUE_DISPLAY"].Caption = "CİNSİYET";
                    gv.Columns["MATERIAL_ENUM1_VALUE_DISPLAY"].VisibleIndex = 2;
                    gv.Columns["MATERIAL_ENUM2_VALUE_DISPLAY"].VisibleIndex = 3;
                    gv.Columns["OPTION_QTY"].Caption = "OPTION ADET";
                }

                gv.Columns["MATERIAL_ENUM2_VALUE_DISPLAY"].Width = 150;
                gv.Columns["MATERIAL_ENUM2_VALUE_DISPLAY"].OptionsColumn.AllowEdit = false;
                gv.Columns["MATERIAL_ENUM2_VALUE_DISPLAY"].Caption = "ÜRÜN GRUBU";

                gv.Columns["PRODUCT_QTY"].VisibleIndex = 4;
                gv.Columns["PRODUCT_QTY"].Width = 100;
                gv.Columns["PRODUCT_QTY"].OptionsColumn.AllowEdit = true;
                gv.Columns["PRODUCT_QTY"].Caption = "ÜRÜN ADET";

                gv.Columns["OPTION_QTY"].VisibleIndex = 5;
                gv.Columns["OPTION_QTY"].Width = 100;
                gv.Columns["OPTION_QTY"].OptionsColumn.AllowEdit = true;

                // The ID columns are hidden because the display-value columns show the same
                // entries as text.
                gv.Columns["MATERIAL_ENUM1_VALUE_ID"].Visible = false;
                gv.Columns["MATERIAL_ENUM2_VALUE_ID"].Visible = false;
                gv.Columns["STORE_ID"].Visible = false;
                gv.Columns["MASTER_ID"].Visible = false;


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
            return " KAPASİTE TANIM";
        }

        /// <summary>
        /// Lays out the edit form's vertical grid, whose rows are named "row" plus the property
        /// name. The enum ID rows are read-only but use the lookups, so they show display text
        /// instead of raw IDs. The quantity rows are the only editable fields.
        /// </summary>
        public void vGridColSettings(VGridControl grid)
        {
            if (Mode == Islem.EDIT || Mode == Islem.INSERT)
            {
                if (grid.Rows.Count != 0)
                {
                    fillLookUps();

                    grid.Rows["rowID"].Properties.ReadOnly = true;
                    grid.Rows["rowID"].Index = 0;

                    grid.Rows["rowSTORE"].Properties.ReadOnly = true;
                    grid.Rows["rowSTORE"].Index = 1;

                    grid.Rows["rowMATERIAL_ENUM1_VALUE_ID"].Properties.ReadOnly = true;
                    grid.Rows["rowMATERIAL_ENUM1_VALUE_ID"].Properties.RowEdit = lookUp1;

                    // Mirrors the grid's project-dependent order: in "MNS" the ENUM2 row goes to
                    // index 2 and ENUM1 to index 3.
                    if (prj == "MNS")
                    {
                        grid.Rows["rowMATERIAL_ENUM1_VALUE_ID"].Properties.Caption = "ÜRÜN CİNSİ";
                        grid.Rows["rowMATERIAL_ENUM1_VALUE_ID"].Index = 3;
                        grid.Rows["rowMATERIAL_ENUM2_VALUE_ID"].Index = 2;
                    }

                    else
                    {
                        grid.Rows["rowMATERIAL_ENUM1_VALUE_ID"].Properties.Caption = "CİNSİYET";
                        grid.Rows["rowMATERIAL_ENUM1_VALUE_ID"].Index = 2;
                        grid.Rows["rowMATERIAL_ENUM2_VALUE_ID"].Index = 3;
                    }

                    grid.Rows["rowMATERIAL_ENUM2_VALUE_ID"].Properties.ReadOnly = true;
                    grid.Rows["rowMATERIAL_ENUM2_VALUE_ID"].Properties.RowEdit = lookUp2;
                    grid.Rows["rowMATERIAL_ENUM2_VALUE_ID"].Properties.Caption = "ÜRÜN GRUBU";

                    grid.Rows["rowPRODUCT_QTY"].Properties.ReadOnly = false;
                    grid.Rows["rowPRODUCT_QTY"].Index = 4;
                    grid.Rows["rowPRODUCT_QTY"].Properties.Caption = "ÜRÜN ADET";
                    grid.Rows["rowPRODUCT_QTY"].Properties.ReadOnly = false;

                    grid.Rows["rowOPTION_QTY"].Index = 4;
                    grid.Rows["rowOPTION_QTY"].Properties.Caption = "OPTION ADET";

                    grid.Rows["rowSTORE_ID"].Visible = false;
                    grid.Rows["rowMASTER_ID"].Visible = false;

                    grid.Width = 400;
                }
            }

        }

        public void setMenuItems(DevExpress.XtraBars.BarButtonItem bInsert, DevExpress.XtraBars.BarButtonItem bDelete)
        {

        }

        /// <summary>
        /// Cancelling the file dialog does nothing. A wait form is shown only if none is already
        /// open.
        /// </summary>
        public void import()
        {

            OpenFileDialog of = new OpenFileDialog();
            DialogResult dr = of.ShowDialog();

            if (dr == DialogResult.OK)
            {
                if (DevExpress.XtraSplashScreen.SplashScreenManager.Default == null)
                    DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(WaitForm2), true, true);

                Microsoft.Office.Interop.Excel.Application app = new Microsoft.Office.Interop.Excel.Application();
                Microsoft.Office.Interop.Excel.Workbooks workbooks = app.Workbooks;
                Microsoft.Office.Interop.Excel.Range rng = null;
                Microsoft.Office.Interop.Excel.Workbook workbook = null;
                Microsoft.Office.Interop.Excel.Worksheet worksheet = null;

                try
                {
                    app.Visible = false;
                    app.ScreenUpdating = false;
                    app.DisplayAlerts = false;

                    workbook = workbooks.Open(of.FileName);
                    worksheet = workbook.Worksheets[1];
                    rng = worksheet.get_Range("A1");  
                    // Moves right from A1 to the last filled header cell, then down that column to
                    // its last filled cell. For example, headers in A1:E1 and data in E2:E20 give
                    // the range A1:E20. A blank cell in the header row or in that last column ends
                    // the range early.
                    rng = rng.get_End(Microsoft.Office.Interop.Excel.XlDirection.xlToRight);
                    rng = rng.get_End(Microsoft.Office.Interop.Excel.XlDirection.xlDown);
                    string address = rng.get_Address(false, false, Microsoft.Office.Interop.Excel.XlReferenceStyle.xlA1);
                    rng = worksheet.get_Range("A1", address);
                    // Value2 yields a 1-based two-dimensional array, which ToJaggedArray turns
                    // into rows for the service call.
                    object[,] arr = rng.Value2;

                    Funcs f = new Funcs();
                    object[][] output = f.ToJaggedArray(arr);                    

                    // The service returns message lines, which are shown in FrmImport; the list
                    // reloads only after that dialog closes.
                    string[] hata = kullanici.Servisler.getDagitimClient().importStrCapacity(output);

                    frmI = new FrmImport();
                    frmI.memoHata.Lines = hata;
                    frmI.ShowDialog();
                    
                    fillBinding();
                    gv.RefreshData();

               }

                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message, "HATA !", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                finally
                {
                    rng = null;
                    // The workbook is closed and its COM objects are released only if it was
                    // opened; if Open threw, workbook is still null and this block is skipped.
                    if (!(workbook == null) && !(app == null))
                    {
                        workbook.Close(Type.Missing, Type.Missing, Type.Missing);
                        Marshal.ReleaseComObject(worksheet);
                        Marshal.ReleaseComObject(workbook);
                        app.Quit();
                    }
                    app = null;
                }

            // Runs after the finally block, so the wait form closes whether the import succeeded
            // or failed.
            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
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
