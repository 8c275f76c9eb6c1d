/*
 * Lists, edits, deletes, imports and exports order summary rows for one company through the
 * distribution service client on the logged-in user singleton. The host must call init first,
 * because every other method reads the BindingSource and GridView it stores. fillBinding loads the
 * rows and lays out the grid columns, and delete and import call it again to reload after the
 * service changes data. updateButton opens a modal edit form; its Shown and FormClosing handlers
 * lay out the vertical grid and send the edited row back. The fields item and frm are shared by
 * these handlers and are overwritten on each call.
 */
using DevExpress.XtraSplashScreen;
using ZalveRel.Moduller.GenelTanimFormu;
using CalmeVel.EltevanServiceReferenceCL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ZalveRel.Moduller.Genel.TanimSiniflari
{
    public class TanimOrderList : ITanimIslemleri
    {
        /// <summary>
        /// Last array fetched by fillBinding; it is also the DataSource of bs, so the grid rows are
        /// these same objects.
        /// </summary>
        ORDER_SUMM_S[] orderArray;

        /// <summary>
        /// Row being deleted or edited, taken from bs.Current or from the edit form's binding
        /// source.
        /// </summary>
        ORDER_SUMM_S item;
        ZalveRel.Moduller.Tanimlar.GenelTanimFormu.FrmImport frmI;
        ZalveRel.Moduller.Tanimlar.GenelTanimFormu.FrmEditInsertForm frm;

        /// <summary>
        /// Supplied by init; must be set before fillBinding, delete or updateButton run, or they
        /// dereference null.
        /// </summary>
        BindingSource bs;
        DevExpress.XtraGrid.Views.Grid.GridView gv;
        Global.Islem mode;

        /// <summary>
        /// Singleton user object giving the service client factory and the companyid used to filter
        /// and import orders.
        /// </summary>
        Moduller.Giris.Kullanici kullanici = Moduller.Giris.Kullanici.Instance;
        Global.Islem Mode { get => mode; set => mode = value; }

        public TanimOrderList()
        {

        }

        public void init(BindingSource bs,DevExpress.XtraGrid.Views.Grid.GridView gv)
        {
            this.bs = bs;
            this.gv = gv;
        }

        private void fillLookUps()
        {
        }

        /// <summary>
        /// Fetches the company's order summaries and binds them. If the call fails, the message is
        /// shown, bs keeps its previous source, and gridColSettings still runs on whatever columns
        /// exist.
        /// </summary>
        public void fillBinding()
        {
            try
            {
              orderArray=  kullanici.Servisler.getDagitimClient().getOrderList(kullanici.companyid);
                bs.DataSource = orderArray;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "HATA", MessageBoxButtons.OK);
            }
            gridColSettings();
        }

        public void delete()
        {
            // Cleared first so a stale row from an earlier edit is never deleted when nothing is
            // selected.
            item = null;
            // Position -1 means the list is empty or nothing is current, so there is nothing to
            // delete.
            if (bs.Position != -1)
                item = (ORDER_SUMM_S)bs.Current;
            else
                return;
            // The prompt names the season because the service call below deletes by SEASON_ID, not
            // by the row's own ID.
            DialogResult result = MessageBox.Show("'" + item.SEASON + " ürünlerini silmek istediğinizden emin misiniz ?", "Sil", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                // Opens the wait form only when none is already open, so a nested call does not
                // try to show a second one.
                if (SplashScreenManager.Default == null)
                    SplashScreenManager.ShowForm(typeof(ZalveRel.WaitForm2), true, true);
                try
                {
                    kullanici.Servisler.getDagitimClient().deleteOrderSumm(item.SEASON_ID);
                    // Reloads the list so the deleted rows disappear; fillBinding reports its own
                    // errors, so only the delete call's failure reaches the catch below.
                    fillBinding();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "HATA !", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Closes the wait form whether the delete succeeded or failed, since both paths
                // fall through to here.
                if ((SplashScreenManager.Default != null) && SplashScreenManager.Default.IsSplashFormVisible)
                    SplashScreenManager.CloseForm();
            }
        }

        public void insert()
        {

        }

        /// <summary>
        /// Opens the current row in a modal edit form. The edit form binds directly to the row
        /// object, so field edits change the grid's row in place before the service is called.
        /// </summary>
        public void updateButton()
        {
            Mode = Global.Islem.EDIT;
            frm = new Tanimlar.GenelTanimFormu.FrmEditInsertForm(Mode, getFormCaption());
            item = (ORDER_SUMM_S)bs.Current;
            frm.bindingSource1.DataSource = item;
            // Handlers are attached before ShowDialog, so saving happens in frm_FormClosing while
            // the dialog is closing.
            frm.FormClosing += frm_FormClosing;
            frm.Shown += frm_Shown;
            vGridColSettings(frm.vGridControl1);
            frm.ShowDialog();
        }

        public void updateGrid()
        {
        }

        /// <summary>
        /// Repeats the vertical grid layout once the form is visible, since vGridColSettings does
        /// nothing while the grid has no rows yet.
        /// </summary>
        private void frm_Shown(object sender, EventArgs e)
        {
            frm = sender as Tanimlar.GenelTanimFormu.FrmEditInsertForm;
            vGridColSettings(frm.vGridControl1);
        }

        private void frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            frm = sender as Tanimlar.GenelTanimFormu.FrmEditInsertForm;
            // A cancelled dialog returns here without saving, leaving any in-place edits on the
            // bound row unsent.
            if (frm.secim == ClientRepository.Secim.IPTAL)
                return;
            Funcs.showWaitForm("Kayıtlar Güncelleniyor..");
            item = (ORDER_SUMM_S)frm.bindingSource1.Current;

            try
            {
                // Only EDIT mode sends an update; any other mode on the form closes without a
                // service call.
                if (frm.islem == Global.Islem.EDIT)
                {
                    kullanici.Servisler.getDagitimClient().updateOrder(item);
                }
            }
            catch (Exception ex)
            {
                // A failed update is reported, but e.Cancel is not set, so the form still closes.
                MessageBox.Show(ex.Message, "HATA !", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Funcs.closeWaitForm();
        }

        public void refresh()
        {
            fillBinding();
        }

        /// <summary>
        /// Orders, sizes and captions the visible columns and makes them read-only, then hides the
        /// ID columns. Any missing column throws, and the catch shows one message and stops at that
        /// column.
        /// </summary>
        public void gridColSettings()
        {
            try
            {
                #region GridSutunSettings  
                gv.Columns["COMPANY"].VisibleIndex = 0;
                gv.Columns["COMPANY"].Width = 100;
                gv.Columns["COMPANY"].OptionsColumn.AllowEdit = false;
                gv.Columns["COMPANY"].Caption = "MARKA";

                gv.Columns["SEASON"].VisibleIndex = 1;
                gv.Columns["SEASON"].Width = 100;
                gv.Columns["SEASON"].OptionsColumn.AllowEdit = false;
                gv.Columns["SEASON"].Caption = "SEZON";

                gv.Columns["MAINGROUP"].VisibleIndex = 2;
                gv.Columns["MAINGROUP"].Width = 100;
                gv.Columns["MAINGROUP"].OptionsColumn.AllowEdit = false;
                gv.Columns["MAINGROUP"].Caption = "GRUP";

                gv.Columns["GENDER"].VisibleIndex = 3;
                gv.Columns["GENDER"].Width = 100;
                gv.Columns["GENDER"].OptionsColumn.AllowEdit = false;
                gv.Columns["GENDER"].Caption = "CİNSİYET";

                gv.Columns["STYLE_CODE"].VisibleIndex = 4;
                gv.Columns["STYLE_CODE"].Width = 100;
                gv.Columns["STYLE_CODE"].OptionsColumn.AllowEdit = false;
                gv.Columns["STYLE_CODE"].Caption = "MODEL";

                gv.Columns["COLOR_CODE"].VisibleIndex = 5;
                gv.Columns["COLOR_CODE"].Width = 100;
                gv.Columns["COLOR_CODE"].OptionsColumn.AllowEdit = false;
                gv.Columns["COLOR_CODE"].Caption = "RENK";


                gv.Columns["SIZE_CODE"].VisibleIndex = 5;
                gv.Columns["SIZE_CODE"].Width = 100;
                gv.Columns["SIZE_CODE"].OptionsColumn.AllowEdit = false;
                gv.Columns["SIZE_CODE"].Caption = "BEDEN";

                gv.Columns["STORE"].VisibleIndex = 6;
                gv.Columns["STORE"].Width = 150;
                gv.Columns["STORE"].OptionsColumn.AllowEdit = false;
                gv.Columns["STORE"].Caption = "MAĞAZA";

                gv.Columns["ORDER_QTY"].VisibleIndex = 7;
                gv.Columns["ORDER_QTY"].Width = 100;
                gv.Columns["ORDER_QTY"].OptionsColumn.AllowEdit = false;
                gv.Columns["ORDER_QTY"].Caption = "SİPARİŞ";

                gv.Columns["SHIP_QTY"].VisibleIndex = 8;
                gv.Columns["SHIP_QTY"].Width = 100;
                gv.Columns["SHIP_QTY"].OptionsColumn.AllowEdit = false;
                gv.Columns["SHIP_QTY"].Caption = "SEVK";

                gv.Columns["ID"].Visible = false;
                gv.Columns["SEASON_ID"].Visible = false;
                gv.Columns["COMPANY_ID"].Visible = false;
                gv.Columns["WH_ID"].Visible = false;
                gv.Columns["PRODUCT_ID"].Visible = false;
                gv.Columns["STYLE_ID"].Visible = false;
                #endregion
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
            return " Sipariş Listesi";
        }
        /// <summary>
        /// Applies the edit-form layout only when Mode is NONE or INSERT and the grid already has
        /// rows; in any other mode the grid is left unchanged. Only ORDER_QTY stays editable, and
        /// all ID, gender, group and shipped-quantity rows are hidden.
        /// </summary>
        public void vGridColSettings(DevExpress.XtraVerticalGrid.VGridControl grid)
        {
            if (Mode == Global.Islem.NONE || Mode == Global.Islem.INSERT)
            {
                if (grid.Rows.Count != 0)
                {
                    fillLookUps();
                    grid.Rows["rowCOMPANY"].Properties.ReadOnly = true;
                    grid.Rows["rowCOMPANY"].Index = 0;
                    grid.Rows["rowCOMPANY"].Properties.Caption= "MARKA";
                    grid.Rows["rowSEASON"].Properties.ReadOnly = true;
                    grid.Rows["rowSEASON"].Index = 1;
                    grid.Rows["rowSEASON"].Properties.Caption = "SEZON";
                    grid.Rows["rowSTORE"].Properties.ReadOnly = true;
                    grid.Rows["rowSTORE"].Index = 2;
                    grid.Rows["rowSTORE"].Properties.Caption = "MAĞAZA";
                    grid.Rows["rowSTYLE_CODE"].Properties.ReadOnly = true;
                    grid.Rows["rowSTYLE_CODE"].Index = 3;
                    grid.Rows["rowSTYLE_CODE"].Properties.Caption = "MODEL";
                    grid.Rows["rowCOLOR_CODE"].Properties.ReadOnly = true;
                    grid.Rows["rowCOLOR_CODE"].Index = 4;
                    grid.Rows["rowCOLOR_CODE"].Properties.Caption = "RENK";
                    grid.Rows["rowSIZE_CODE"].Properties.ReadOnly = true;
                    grid.Rows["rowSIZE_CODE"].Index = 5;
                    grid.Rows["rowSIZE_CODE"].Properties.Caption = "BEDEN";
                    grid.Rows["rowORDER_QTY"].Properties.ReadOnly = false;
                    grid.Rows["rowORDER_QTY"].Index = 6;
                    grid.Rows["rowORDER_QTY"].Properties.Caption = "SİPARİŞ ADET";
                    grid.Rows["rowID"].Visible = false;
                    grid.Rows["rowPRODUCT_ID"].Visible = false;
                    grid.Rows["rowWH_ID"].Visible = false;
                    grid.Rows["rowSEASON_ID"].Visible = false;
                    grid.Rows["rowSTYLE_ID"].Visible = false;
                    grid.Rows["rowGENDER"].Visible = false;
                    grid.Rows["rowMAINGROUP"].Visible = false;
                    grid.Rows["rowSHIP_QTY"].Visible = false;
                    grid.Rows["rowCOMPANY_ID"].Visible = false;
                    // Fixes the width so the form shows the seven remaining rows in a narrow
                    // column.
                    grid.Width = 400;

                }
            }
        }
        public void setMenuItems(DevExpress.XtraBars.BarButtonItem bInsert, DevExpress.XtraBars.BarButtonItem bDelete)
        {
        }

        /// <summary>
        /// Reads the first worksheet of a user-chosen workbook through Excel interop, sends its
        /// cells to the service, reloads the grid and shows the returned messages.
        /// </summary>
        public void import()
        {
            OpenFileDialog choofdlog = new OpenFileDialog();
            DialogResult result = choofdlog.ShowDialog();

            if (result == DialogResult.OK)
            {
                if (SplashScreenManager.Default == null)
                    SplashScreenManager.ShowForm(typeof(ZalveRel.WaitForm2), true, true);
                Microsoft.Office.Interop.Excel.Application xlApp = new Microsoft.Office.Interop.Excel.Application();
                Microsoft.Office.Interop.Excel.Workbooks workbooks = xlApp.Workbooks;
                Microsoft.Office.Interop.Excel.Range xlRange = null;
                Microsoft.Office.Interop.Excel.Workbook xlWorkBook = null;
                Microsoft.Office.Interop.Excel.Worksheet wksheet = null;
                try
                {
                    // Keeps the hidden Excel instance from showing windows, redrawing or raising
                    // prompts while the file is read.
                    xlApp.Visible = false;
                    xlApp.ScreenUpdating = false;
                    xlApp.DisplayAlerts = false;
                    xlWorkBook = workbooks.Open(choofdlog.FileName, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing);
                    // Worksheets is 1-based in Excel interop, so index 1 is the first sheet.
                    wksheet = xlWorkBook.Worksheets[1];
                    xlRange = wksheet.Range["A1"];
                    // Finds the data block from A1: first right to the last contiguous header
                    // cell, then down to the last filled cell in that column. For headers A1:G1
                    // and data in column G through row 120, the range becomes A1:G120.
                    xlRange = xlRange.End[Microsoft.Office.Interop.Excel.XlDirection.xlToRight];
                    xlRange = xlRange.End[Microsoft.Office.Interop.Excel.XlDirection.xlDown];
                    var strRange = xlRange.get_Address(false, false, Microsoft.Office.Interop.Excel.XlReferenceStyle.xlA1, Type.Missing, Type.Missing);
                    xlRange = wksheet.Range["A1", strRange];
                    // Value2 returns the block as a 1-based two-dimensional array of raw cell
                    // values.
                    object[,] obj = xlRange.Value2;
                    
                    Funcs func = new Funcs();
                    // Converted to a jagged array before the service call; the service takes
                    // object[][] rather than the rectangular array.
                    object[][] jagged=  func.ToJaggedArray(obj);
                 
                    // The service returns one string per message. FrmImport shows these messages
                    // after the grid has been reloaded, so the user sees the new data behind the
                    // dialog.
                    string[] mesajlar= kullanici.Servisler.getDagitimClient().importOrder(jagged,kullanici.companyid);
                    fillBinding();
                    gv.RefreshData();

                    frmI = new ZalveRel.Moduller.Tanimlar.GenelTanimFormu.FrmImport();
                    frmI.memoHata.Lines = mesajlar;
                    frmI.ShowDialog();
                }
                finally
                {
                    // The finally block closes the workbook and quits Excel only if the workbook
                    // was opened. Workbook and sheet COM references are released explicitly so the
                    // Excel process can exit.
                    xlRange = null;
                    if (xlWorkBook != null)
                    {
                        xlWorkBook.Close(Type.Missing, Type.Missing, Type.Missing);
                        Marshal.ReleaseComObject(wksheet);
                        Marshal.ReleaseComObject(xlWorkBook);
                        xlApp.Quit();
                    }
                    xlApp = null;
                }
                if ((SplashScreenManager.Default != null) && SplashScreenManager.Default.IsSplashFormVisible)
                    SplashScreenManager.CloseForm();
            }
        }

        /// <summary>
        /// Builds an Excel export only when the service reports the project "SOLLALIO"; for any
        /// other project it just opens and closes the wait form.
        /// </summary>
        public void export()
        {
            var project = kullanici.Servisler.getDagitimClient().getProject();
            // When the current row is not a DST_JOBS_S, dstJob is null and the export below uses
            // job id 1.
            DST_JOBS_S dstJob = bs.Current as DST_JOBS_S;
            PeraTools pt = new PeraTools();

            if (SplashScreenManager.Default == null)
                SplashScreenManager.ShowForm(typeof(ZalveRel.WaitForm2), true, true);

            if (project == "SOLLALIO")
            {
              var rows= kullanici.Servisler.getDagitimClient().getDstExcel(1, dstJob?.DST_ID??1);
                List<GENERIC_SURROGATE> list = rows.ToList();
                // dt1 holds the column headings and dt2 the data. Both start with generic names
                // such as STRVAL1 and INTVAL1 and are matched by position after the reordering
                // below.
                DataTable dt1 = pt.GetColumnNames(list);
                for (int i = 0; i < dt1.Columns.Count; i++)
                {
                    // Renames the nine known generic columns to Turkish headings. Every other
                    // column keeps its name and gets it as its caption.
                    switch (dt1.Columns[i].ToString())
                    {
                        case "STRVAL1":
                            dt1.Columns[i].ColumnName = "KAYNAK MAĞAZA KOD";
                            dt1.Columns[i].Caption = "KAYNAK MAĞAZA KOD";
                            break;
                        case "STRVAL2":
                            dt1.Columns[i].ColumnName = "KAYNAK MAĞAZA ADI";
                            dt1.Columns[i].Caption = "KAYNAK MAĞAZA ADI";
                            break;
                        case "STRVAL3":
                            dt1.Columns[i].ColumnName = "HEDEF MAĞAZA KOD";
                            dt1.Columns[i].Caption = "HEDEF MAĞAZA KOD";
                            break;
                        case "STRVAL4":
                            dt1.Columns[i].ColumnName = "HEDEF MAĞAZA ADI";
                            dt1.Columns[i].Caption = "HEDEF MAĞAZA ADI";
                            break;
                        case "STRVAL5":
                            dt1.Columns[i].ColumnName = "ÜRÜN GRUBU";
                            dt1.Columns[i].Caption = "ÜRÜN GRUBU";
                            break;
                        case "STRVAL6":
                            dt1.Columns[i].ColumnName = "MODEL";
                            dt1.Columns[i].Caption = "MODEL";
                            break;
                        case "STRVAL7":
                            dt1.Columns[i].ColumnName = "RENK";
                            dt1.Columns[i].Caption = "RENK";
                            break;
                        case "STRVAL8":
                            dt1.Columns[i].ColumnName = "BEDEN";
                            dt1.Columns[i].Caption = "BEDEN";
                            break;
                        case "INTVAL1":
                            dt1.Columns[i].ColumnName = "ADET";
                            dt1.Columns[i].Caption = "ADET";
                            break;
                        default:
                            dt1.Columns[i].Caption = dt1.Columns[i].ToString();
                            break;
                    }
                }

                DataTable dt2 = pt.GenericToDataTable(list.ToList());
                // Moves the nine named columns to the front of each table in the same order, so
                // column i of dt1 labels column i of dt2.
                dt1 = pt.SetColumnsOrder(dt1,
                    "KAYNAK MAĞAZA KOD",
                    "KAYNAK MAĞAZA ADI",
                    "HEDEF MAĞAZA KOD",
                    "HEDEF MAĞAZA ADI",
                    "ÜRÜN GRUBU",
                    "MODEL",
                    "RENK",
                    "BEDEN",
                    "ADET"
                    );
                dt2 = pt.SetColumnsOrder(dt2,
                "STRVAL1",
                "STRVAL2",
                "STRVAL3",
                "STRVAL4",
                "STRVAL5",
                "STRVAL6",
                "STRVAL7",
                "STRVAL8",
                "INTVAL1");
                // Drops everything after the first nine columns by removing index 9 forty-two
                // times. For 51 columns, 51 - 42 = 9 remain; both tables need at least 51 columns
                // or RemoveAt throws.
                for (int i = 0; i < 51 - 9; i++)
                {
                    dt1.Columns.RemoveAt(9);
                    dt2.Columns.RemoveAt(9);
                }
                // Writes the data table with dt1 supplying the headings; the third argument is
                // passed as null.
                pt.DataTableExportExcel(dt2, dt1, null);
            }

            if ((SplashScreenManager.Default != null) && SplashScreenManager.Default.IsSplashFormVisible)
                SplashScreenManager.CloseForm();
        }

        public void report()
        {

        }

        /// <summary>
        /// Holds order fields as private auto-properties, so no code outside this class can read or
        /// set them.
        /// </summary>
        public class Orders
        {
            private string Marka { get; set; }
            private string Sezon { get; set; }
            private string Model { get; set; }
            private string Renk { get; set; }
            private string Beden { get; set; }
            private string Magaza { get; set; }
            private int Siparis { get; set; }

            public Orders()
            {

            }
        }
    }
}
