/*
 * Lets a user view and edit per-size minimum, maximum, optimum and order quantities in a
 * DevExpress pivot grid, with the data coming from service calls. init wires the grid's edit and
 * double-click events and then opens the filter dialog. Closing that dialog stores the chosen
 * season and company, and fillBinding loads the matching rows and lays out the pivot fields
 * according to the project code read at construction. Each accepted cell edit is sent to the
 * service as one full record and then written into the cell's underlying row. import sends the
 * first sheet of a chosen workbook to the service and reloads, while export writes the loaded
 * records to a new workbook.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid;
using Microsoft.Office.Interop.Excel;
using ZalveRel.Global;
using ZalveRel.Moduller.GenelTanimFormu;
using ZalveRel.Moduller.Giris;
using ZalveRel.Moduller.Tanimlar.GenelTanimFormu;
using CalmeVel.EltevanServiceReferenceCL;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Serialization;
using DataTable = System.Data.DataTable;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraSplashScreen;
using System.Data;

namespace ZalveRel.Moduller.Genel.TanimSiniflari
{
    /// <summary>
    /// One instance serves one pivot grid: init stores the grid and binding source, and every later
    /// call reads them from these fields.
    /// </summary>
    public class TanimDgtMinMax : ITanimPivotIslemleri
    {
        /// <summary>
        /// Season list loaded by fillLookUps and used as the data source of the season lookup in
        /// the filter form.
        /// </summary>
        private SEASON_S[] sezonArray;

        private COMPANY_S[] companyArray;


        /// <summary>
        /// Shared by insert, filter, updateButton and delete, and each of them replaces it, so
        /// after the filter dialog it holds the filter values rather than a grid row.
        /// </summary>
        private MATERIAL_SIZE_PLN_S item;
        private FrmEditInsertForm frm;
        private FrmFilterForm frmF;

        private FrmImport frmI;
        private BindingSource bs;
        private BindingSource ss;
        private PivotGridControl gv;
        Islem mode;
        private RepositoryItemLookUpEdit lookUp1;
        private RepositoryItemLookUpEdit lookUp2;
        Kullanici kullanici = Kullanici.Instance;
        /// <summary>
        /// Read once when the instance is created, and every project branch in fillLookUps and
        /// fillBinding compares against this value, so a changed project needs a new instance.
        /// </summary>
        String prj = Kullanici.Instance.Servisler.getDagitimClient().getProject();
        /// <summary>
        /// Set only when the filter dialog closes and passed to getMaterialSizePln by fillBinding;
        /// before that they hold the field default of zero.
        /// </summary>
        long season;
        long company;
        /// <summary>
        /// Spin editors used as in-place cell editors: ri1 serves OPT_QTY for RENRIREX and MIN_QTY
        /// otherwise, ri2 serves MAX_QTY and ri3 serves ORDER_VAL.
        /// </summary>
        RepositoryItemSpinEdit ri1 = new RepositoryItemSpinEdit();
        RepositoryItemSpinEdit ri2 = new RepositoryItemSpinEdit();
        RepositoryItemSpinEdit ri3 = new RepositoryItemSpinEdit();
        RepositoryItemSpinEdit ri4 = new RepositoryItemSpinEdit();
        RepositoryItemSpinEdit ri5 = new RepositoryItemSpinEdit();

        private Islem Mode { get => mode; set => mode = value; }

        public TanimDgtMinMax()
        {

        }

        /// <summary>
        /// Attaches the handlers and then calls filter, which blocks in a modal dialog, so the grid
        /// is first filled when that dialog closes. Calling init again on the same grid attaches
        /// the handlers a second time, and each edit would then be processed twice.
        /// </summary>
        public void init(BindingSource bs, PivotGridControl gv)
        {
            this.bs = bs;
            this.gv = gv;

            gv.DoubleClick += gv_DoubleClick;
            gv.EditValueChanged += new EditValueChangedEventHandler(gv_EditValueChanged);
            filter();
        }

        //DETAY CELL DOUBLE CLICK EVENTI
        private void gv_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds both lookup editors from fresh service calls each time it runs. The loops hide
        /// populated columns by position, so they expect at least seven season columns and three
        /// company columns.
        /// </summary>
        private void fillLookUps()
        {
            lookUp1 = new RepositoryItemLookUpEdit();
            sezonArray = kullanici.Servisler.getGenelClient().getSeasonList();
            lookUp1.DataSource = sezonArray;
            lookUp1.DisplayMember = "CODE";
            lookUp1.ValueMember = "ID";
            lookUp1.PopulateColumns();
            // Hides positions 2 to 6, so only the first two populated columns stay visible in the
            // season dropdown.
            for (int i = 2; i < 7; i++)
            {
                lookUp1.Columns[i].Visible = false;
            }

            lookUp2 = new RepositoryItemLookUpEdit();
            // For ARF the company row lists brands instead of companies. Both lists fill the same
            // COMPANY_S array and bind by ID, so for ARF the stored COMPANY_ID holds a brand ID.
            if (prj == "ARF")
            {
                companyArray = kullanici.Servisler.getGenelClient().getBrandList();
            }
            else
            {
                companyArray = kullanici.Servisler.getGenelClient().getCompanyList();
            }
            lookUp2.DataSource = companyArray;
            lookUp2.DisplayMember = "NAME";
            lookUp2.ValueMember = "ID";
            lookUp2.PopulateColumns();
            // Hides position 2 only.
            for (int i = 2; i < 3; i++)
            {
                lookUp2.Columns[i].Visible = false;
            }
        }

        /// <summary>
        /// Queries the service with the stored season and company, regenerates the pivot fields
        /// from the returned rows and then places them by project. Any exception from the query or
        /// from a field lookup by name is shown in a message box, the layout stays as far as it
        /// got, and gridColSettings runs either way.
        /// </summary>
        public void fillBinding()
        {
            try
            {
                gv.DataSource = kullanici.Servisler.getDagitimClient().getMaterialSizePln(season, company);
                // RetrieveFields recreates the fields from the new data source, which is why every
                // area, caption and editor below is set again on each reload.
                gv.RetrieveFields();
                // Each project gets its own layout. RENRIREX edits only OPT_QTY with store group
                // in the filter area, ARF adds company as a row and keeps ORDER_VAL in the filter
                // area, and the rest edit min, max and order per store group column.
                if (prj == "RENRIREX")
                {

                    gv.Fields["MAINGROUP"].Area = PivotArea.RowArea;
                    gv.Fields["GENDER"].Caption = "Reyon";
                    gv.Fields["GENDER"].Area = PivotArea.RowArea;
                    gv.Fields["SIZE"].Area = PivotArea.RowArea;
                    gv.Fields["STORE_GROUP"].Area = PivotArea.FilterArea;

                    // OPT_QTY is the only data field here, so edits reach ChangeCellValue with
                    // OPT_QTY as the edited field, and MIN_QTY and MAX_QTY are sent unchanged from
                    // the row.
                    gv.Fields["OPT_QTY"].Visible = true;
                    gv.Fields["OPT_QTY"].Caption = "DISPOSITION";
                    gv.Fields["OPT_QTY"].Area = PivotArea.DataArea;
                    gv.Fields["OPT_QTY"].FieldEdit = ri1;

                    gv.Fields["MIN_QTY"].Visible = false;
                    gv.Fields["MAX_QTY"].Visible = false;
                    gv.Fields["SEASON"].Area = PivotArea.FilterArea;
                    gv.Fields["ID"].Visible = false;
                    gv.Fields["CODE"].Visible = false;
                    gv.Fields["NAME"].Visible = false;
                    gv.Fields["ENUM_MASTER1_ID"].Visible = false;
                    gv.Fields["ENUM_MASTER2_ID"].Visible = false;
                    gv.Fields["ENUM_MASTER3_ID"].Visible = false;
                    gv.Fields["ENUM_VALUE1_ID"].Visible = false;
                    gv.Fields["ENUM_VALUE2_ID"].Visible = false;
                    gv.Fields["ENUM_VALUE3_ID"].Visible = false;
                    gv.Fields["SIZE_ID"].Visible = false;
                    gv.Fields["SEASON_ID"].Visible = false;
                    // Hiding totals leaves only cells that map to single records. A total cell
                    // aggregates several records, and an edit there would be refused by the
                    // single-row check in ChangeCellValue.
                    gv.OptionsView.HideAllTotals();
                }
                else if (prj == "ARF")
                {
                    // ARF adds COMPANY as the outer row level under the caption BRAND, which
                    // matches the brand list offered in the filter.
                    gv.Fields["COMPANY"].Area = PivotArea.RowArea;
                    gv.Fields["COMPANY"].Caption = "BRAND";
                    gv.Fields["MAINGROUP"].Area = PivotArea.RowArea;
                    gv.Fields["GENDER"].Area = PivotArea.RowArea;
                    gv.Fields["SIZE"].Area = PivotArea.RowArea;
                    gv.Fields["STORE_GROUP"].Area = PivotArea.ColumnArea;

                    gv.Fields["MIN_QTY"].Area = PivotArea.DataArea;
                    gv.Fields["MIN_QTY"].FieldEdit = ri1;

                    gv.Fields["MAX_QTY"].Area = PivotArea.DataArea;
                    gv.Fields["MAX_QTY"].FieldEdit = ri2;

                    gv.Fields["ORDER_VAL"].Area = PivotArea.FilterArea;
                    gv.Fields["ORDER_VAL"].FieldEdit = ri3;

                    gv.Fields["SEASON"].Area = PivotArea.FilterArea;

                    gv.Fields["OPT_QTY"].Visible = false;
                    gv.Fields["ID"].Visible = false;
                    gv.Fields["CODE"].Visible = false;
                    gv.Fields["NAME"].Visible = false;
                    gv.Fields["ENUM_MASTER1_ID"].Visible = false;
                    gv.Fields["ENUM_MASTER2_ID"].Visible = false;
                    gv.Fields["ENUM_MASTER3_ID"].Visible = false;
                    gv.Fields["ENUM_VALUE1_ID"].Visible = false;
                    gv.Fields["ENUM_VALUE2_ID"].Visible = false;
                    gv.Fields["ENUM_VALUE3_ID"].Visible = false;
                    gv.Fields["SIZE_ID"].Visible = false;
                    gv.Fields["SEASON_ID"].Visible = false;
                    gv.OptionsView.HideAllTotals();
                }
                else
                {
                    gv.Fields["MAINGROUP"].Area = PivotArea.RowArea;
                    gv.Fields["GENDER"].Area = PivotArea.RowArea;
                    gv.Fields["SIZE"].Area = PivotArea.RowArea;
                    gv.Fields["STORE_GROUP"].Area = PivotArea.ColumnArea;

                    gv.Fields["MIN_QTY"].Area = PivotArea.DataArea;
                    gv.Fields["MIN_QTY"].FieldEdit = ri1;

                    gv.Fields["MAX_QTY"].Area = PivotArea.DataArea;
                    gv.Fields["MAX_QTY"].FieldEdit = ri2;

                    // Here ORDER_VAL is a third data field beside MIN_QTY and MAX_QTY, so each
                    // store group column shows three editable values.
                    gv.Fields["ORDER_VAL"].Area = PivotArea.DataArea;
                    gv.Fields["ORDER_VAL"].FieldEdit = ri3;

                    gv.Fields["SEASON"].Area = PivotArea.FilterArea;

                    gv.Fields["OPT_QTY"].Visible = false;
                    gv.Fields["ID"].Visible = false;
                    gv.Fields["CODE"].Visible = false;
                    gv.Fields["NAME"].Visible = false;
                    gv.Fields["ENUM_MASTER1_ID"].Visible = false;
                    gv.Fields["ENUM_MASTER2_ID"].Visible = false;
                    gv.Fields["ENUM_MASTER3_ID"].Visible = false;
                    gv.Fields["ENUM_VALUE1_ID"].Visible = false;
                    gv.Fields["ENUM_VALUE2_ID"].Visible = false;
                    gv.Fields["ENUM_VALUE3_ID"].Visible = false;
                    gv.Fields["SIZE_ID"].Visible = false;
                    gv.Fields["SEASON_ID"].Visible = false;
                    gv.OptionsView.HideAllTotals();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "HATA", MessageBoxButtons.OK);
            }
            gridColSettings();
        }

        /// <summary>
        /// Negative entries are dropped, so nothing is sent and the row keeps its value.
        /// Convert.ToInt32 rounds first: -0.4 becomes 0 and is saved as 0, while -0.6 becomes -1
        /// and is ignored.
        /// </summary>
        void gv_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
            if (Convert.ToInt32(e.Editor.EditValue) < 0) return;
            // The cell's stored value is passed as the old value and the editor's current value as
            // the new one.
            ChangeCellValue(e, Convert.ToDecimal(e.Value), Convert.ToDecimal(e.Editor.EditValue));
        }

        /// <summary>
        /// Writes one edited pivot cell back through the service. The drill-down source lists the
        /// records behind the cell. For a single record, a full MATERIAL_SIZE_QTY_S is built: keys
        /// and the quantity fields not being edited are copied from the row, the truncated new
        /// value goes into the edited field, and the record is sent with updateDgtMinMax.
        /// </summary>
        void ChangeCellValue(EditValueChangedEventArgs e, decimal oldValue, decimal newValue)
        {
            PivotDrillDownDataSource ds = e.CreateDrillDownDataSource();

            // A cell that covers zero or several records is refused with a message, and nothing is
            // sent.
            if (ds.RowCount != 1)
            {
                MessageBox.Show("Pivot Giriş için uygun değil", "HATA", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                decimal dif = (newValue - oldValue);
                // When oldValue is zero, dif equals newValue and the row count is the divisor
                // instead of zero. Old 0 and new 5 give 5 / 1 = 5, while old 4 and new 6 give 2 /
                // 4 = 0.5.
                decimal d = (dif == newValue) ? dif / ds.RowCount : dif / oldValue;

                // Because of the single-row check above, this loop runs exactly once.
                for (int i = 0; i < ds.RowCount; i++)
                {
                    decimal value = Convert.ToDecimal(ds[i][e.DataField]);

                    try
                    {
                        MATERIAL_SIZE_QTY_S kayit = new MATERIAL_SIZE_QTY_S();
                        // These unboxing casts need each column to hold exactly long, string or
                        // int. A mismatch throws and lands in the catch below.
                        kayit.ID = (long)ds[i]["ID"];
                        kayit.CODE = (string)ds[i]["CODE"];
                        kayit.NAME = (string)ds[i]["NAME"];
                        kayit.COMPANY_ID = (long)ds[i]["COMPANY_ID"];
                        kayit.SEASON_ID = (long)ds[i]["SEASON_ID"];
                        kayit.SIZE_ID = (long)ds[i]["SIZE_ID"];
                        kayit.ENUM_MASTER1_ID = (long)ds[i]["ENUM_MASTER1_ID"];
                        kayit.ENUM_MASTER2_ID = (long)ds[i]["ENUM_MASTER2_ID"];
                        kayit.ENUM_MASTER3_ID = (long)ds[i]["ENUM_MASTER3_ID"];
                        kayit.ENUM_VALUE1_ID = (long)ds[i]["ENUM_VALUE1_ID"];
                        kayit.ENUM_VALUE2_ID = (long)ds[i]["ENUM_VALUE2_ID"];
                        kayit.ENUM_VALUE3_ID = (long)ds[i]["ENUM_VALUE3_ID"];
                        if (e.DataField.FieldName=="MIN_QTY")
                        {
                            // Casting the decimal to int truncates toward zero, so 7.9 is saved as
                            // 7.
                            kayit.MIN_QTY = (int)newValue;
                        }else
                        {
                            kayit.MIN_QTY = (int)ds[i]["MIN_QTY"]; 
                        }
                        if (e.DataField.FieldName == "MAX_QTY")
                        {
                            kayit.MAX_QTY = (int)newValue;
                        }
                        else
                        {
                            kayit.MAX_QTY = (int)ds[i]["MAX_QTY"];
                        }
                        if (e.DataField.FieldName == "OPT_QTY")
                        {
                            kayit.OPT_QTY = (int)newValue;
                        }
                        else
                        {
                            kayit.OPT_QTY = (int)ds[i]["OPT_QTY"];
                        }
                        if (e.DataField.FieldName == "ORDER_VAL")
                        {
                            kayit.ORDER_VAL = (int)newValue;
                        }
                        else
                        {
                            kayit.ORDER_VAL = (int)ds[i]["ORDER_VAL"];
                        }
                        kullanici.Servisler.getDagitimClient().updateDgtMinMax(kayit);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "HATA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Returning here leaves the pivot row untouched, so the grid does not show
                        // a value that the service did not accept.
                        return;
                    }

                    // Reached only after the service call returns, which keeps the drill-down row
                    // in step with what was saved. The truncated int is stored, matching the value
                    // that was sent.
                    ds[i][e.DataField] = (int)newValue;
                }
            }
        }



        /// <summary>
        /// Asks for confirmation about the binding source's current item. A position of -1 means
        /// there is no current item, and the method returns without a prompt.
        /// </summary>
        public void delete()
        {
            item = null;
            if (this.bs.Position == -1) { return; } else { item = (MATERIAL_SIZE_PLN_S)bs.Current; }

            DialogResult result;
            result = MessageBox.Show("'" + item.ID.ToString() + " kaydını silmek istediğinizden emin misiniz ?", "Sil", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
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
        /// Opens the edit form in insert mode on a new empty record. vGridColSettings is applied
        /// before the dialog and again from frm_Shown.
        /// </summary>
        public void insert()
        {
            Mode = ZalveRel.Global.Islem.INSERT;
            this.frm = new FrmEditInsertForm(this.Mode, this.getFormCaption());
            item = new MATERIAL_SIZE_PLN_S();
            this.frm.bindingSource1.DataSource = item;

            this.frm.FormClosing += frm_FormClosing;
            this.frm.Shown += frm_Shown;
            vGridColSettings(frm.vGridControl1);
            frm.ShowDialog();
        }
        /// <summary>
        /// Opens the season and company filter as a modal dialog on a fresh record. Each call
        /// creates a new form, so the handlers attached here are never attached twice. The reload
        /// happens in frm_FormClosingF, not after ShowDialog returns.
        /// </summary>
        public void filter()
        {
            this.frmF = new FrmFilterForm("Filtreler");
            item = new MATERIAL_SIZE_PLN_S();
            this.frmF.bindingSource1.DataSource = item;

            this.frmF.FormClosing += frm_FormClosingF;
            this.frmF.Shown += frm_ShownF;

            frmF.ShowDialog();
        }
        //import
        public void import()
        {
            // Reads the first worksheet of the chosen file through a hidden Excel instance, sends
            // its cells to importMaterialSizeQty, shows the returned messages and reloads the grid
            // with the current filter. Excel exceptions are not caught here; the finally block
            // closes the workbook and quits Excel before they propagate.
            OpenFileDialog dialog = new OpenFileDialog();
            DialogResult dr = dialog.ShowDialog();
            if (dr == DialogResult.OK)
            {
                Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();
                Microsoft.Office.Interop.Excel.Workbooks books = excelApp.Workbooks;
                Microsoft.Office.Interop.Excel.Range range = null;
                Microsoft.Office.Interop.Excel.Workbook wb = null;
                Microsoft.Office.Interop.Excel.Worksheet excelSheet = null;

                try
                {
                    excelApp.Visible = false;
                    excelApp.ScreenUpdating = false;
                    excelApp.DisplayAlerts = false; //excel ekranında soru sordu.Buna gerek kalmaz.
                    // The third argument opens the file read-only, so the import never changes it.
                    wb = books.Open(dialog.FileName, true, true);

                    // get the sheets in the book
                    Microsoft.Office.Interop.Excel.Sheets sheets = wb.Worksheets;
                    excelSheet = (Microsoft.Office.Interop.Excel.Worksheet)sheets.get_Item(1);

                    range = excelSheet.get_Range("A1", Type.Missing); //bu sheetin A1 kısmından başlasın.
                    // The block is found by jumping right from A1 to the last filled header cell
                    // and then down that column to its last filled cell. Headers in A1:I1 with
                    // data to I50 give A1:I50. A gap in row 1 or in the last column ends the block
                    // early.
                    range = range.get_End(Microsoft.Office.Interop.Excel.XlDirection.xlToRight);
                    range = range.get_End(Microsoft.Office.Interop.Excel.XlDirection.xlDown);

                    string fullAddress = range.get_Address(false, false, Microsoft.Office.Interop.Excel.XlReferenceStyle.xlA1, Type.Missing, Type.Missing);
                    range = excelSheet.get_Range("A1", fullAddress);


                    // Value2 returns raw values as a 1-based two-dimensional array. The header row
                    // is part of it and goes to the service together with the data.
                    object[,] arry = range.Value2;

                    Funcs fnc = new Funcs();
                    object[][] arr = fnc.ToJaggedArray(arry);

                    String[] mesajlar = kullanici.Servisler.getDagitimClient().importMaterialSizeQty(arr);
                    frmI = new FrmImport();
                    // Each message returned by the service becomes one line of the memo.
                    frmI.memoHata.Lines = mesajlar;
                    frmI.ShowDialog();

                    fillBinding();
                    gv.RefreshData();

                }
                finally
                {
                    range = null;

                    // When Open throws, wb is still null and this block skips Close; Excel is quit
                    // either way.
                    if (wb != null)
                    {
                        wb.Close(Type.Missing, Type.Missing, Type.Missing);
                        Marshal.ReleaseComObject(excelSheet);
                        Marshal.ReleaseComObject(wb);
                    }
                    excelApp.Quit(); //bunu yapmazsak eğer excel ordan kapanmıyor, excel arka planda çalışıyor olarak gözükecek. Yanlızca task managerdan kapatabiliriz.
                    excelApp = null;
                }
            }
        }
        /// <summary>
        /// Writes every record in the grid's data source to a new workbook: one header row, then
        /// one row per record across nine columns. The wait form is shown during the fill and
        /// closed before the save dialog so that it cannot cover it.
        /// </summary>
        public void export()
        {
            if (SplashScreenManager.Default == null)
                SplashScreenManager.ShowForm(typeof(WaitForm2));
            Microsoft.Office.Interop.Excel._Application excel = new Microsoft.Office.Interop.Excel.Application();
            Microsoft.Office.Interop.Excel._Workbook workbook = excel.Workbooks.Add(Type.Missing);
            Microsoft.Office.Interop.Excel._Worksheet worksheet = null;

            try
            {
                worksheet = workbook.ActiveSheet;
                worksheet.Name = "Dağıtım Min Max Tanımlar";
                int rw = 1;
                int cl = 1;

                //Sütunları string olarak kur
                worksheet.Columns["A"].NumberFormat = "@";
                worksheet.Columns["B"].NumberFormat = "@";
                worksheet.Columns["C"].NumberFormat = "@";
                worksheet.Columns["D"].NumberFormat = "@";
                worksheet.Columns["E"].NumberFormat = "##0";
                worksheet.Columns["F"].NumberFormat = "##0";
                worksheet.Columns["G"].NumberFormat = "##0";
                worksheet.Columns["H"].NumberFormat = "##0";
                worksheet.Columns["I"].NumberFormat = "##0";


                // The source array is read directly, so pivot filters and layout do not limit the
                // export: every row loaded for the current season and company is written. The cast
                // requires the data source to still be the MATERIAL_SIZE_PLN_S array set by
                // fillBinding.
                MATERIAL_SIZE_PLN_S[] dtMatSize = (MATERIAL_SIZE_PLN_S[])gv.DataSource;

                for (int i = 0; i < dtMatSize.Count(); i++)
                {
                    //Başlıkları yaz
                    if (rw == 1)
                    {
                        // Headers are written only on the first pass, because rw is 1 only then.
                        // An empty array writes no header, and the sheet stays blank.
                        for (int j = 0; j < 9; j++)
                        {
                            switch (j)
                            {
                                case 0:
                                    worksheet.Cells[rw, cl] = "ÜRÜN GRUP";
                                    break;
                                case 1:
                                    worksheet.Cells[rw, cl] = "CİNSİYET";
                                    break;
                                case 2:
                                    worksheet.Cells[rw, cl] = "BEDEN";
                                    break;
                                case 3:
                                    worksheet.Cells[rw, cl] = "ŞUBE SEGMENT";
                                    break;
                                case 4:
                                    worksheet.Cells[rw, cl] = "MIN ADET";
                                    break;
                                case 5:
                                    worksheet.Cells[rw, cl] = "MAX ADET";
                                    break;
                                case 6:
                                    worksheet.Cells[rw, cl] = "SIRA";
                                    break;
                                case 7:
                                    worksheet.Cells[rw, cl] = "ANA BEDEN";
                                    break;
                                case 8:
                                    worksheet.Cells[rw, cl] = "BEDEN SIRA";
                                    break;

                            }
                            cl++;
                        }
                        rw++;
                        cl = 1;
                    }
                    //Datayı rowa doldur
                    for (int j = 0; j < 9; j++)
                    {
                        switch (j)
                        {
                            // Record i lands on row i + 2 because the header takes row 1, so the
                            // first record goes to row 2. A null in any of the string fields
                            // throws on ToString, ends in the catch, and nothing is saved.
                            case 0:
                                worksheet.Cells[rw, cl] = dtMatSize[i].MAINGROUP.ToString();
                                break;
                            case 1:
                                worksheet.Cells[rw, cl] = dtMatSize[i].GENDER.ToString();
                                break;
                            case 2:
                                worksheet.Cells[rw, cl] = dtMatSize[i].SIZE.ToString();
                                break;
                            case 3:
                                worksheet.Cells[rw, cl] = dtMatSize[i].STORE_GROUP.ToString();
                                break;
                            case 4:
                                worksheet.Cells[rw, cl] =(int)dtMatSize[i].MIN_QTY;
                                break;
                           case 5:
                                worksheet.Cells[rw, cl] = (int)dtMatSize[i].MAX_QTY;
                                break;
                           case 6:
                                worksheet.Cells[rw, cl] = (int)dtMatSize[i].ORDER_VAL;
                                break;
                           case 7:
                                worksheet.Cells[rw, cl] = dtMatSize[i].MAIN_SIZE.ToString();
                                break;
                           case 8:
                                worksheet.Cells[rw, cl] = (int)dtMatSize[i].SIZE_ORDER;
                                break;

                        }
                        cl++;
                    }
                    cl = 1;
                    rw++;
                }

                SaveFileDialog dialog = new SaveFileDialog();
                dialog.Filter = "Excel files (*.xlsx)|*.xlsx|All files (*.*)|*.*";
                // FilterIndex is 1-based, so 2 preselects the All files entry.
                dialog.FilterIndex = 2;
                if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                    SplashScreenManager.CloseForm();
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Saved only when the user confirms. On cancel, the workbook is closed unsaved
                    // in finally.
                    workbook.SaveAs(dialog.FileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    MessageBox.Show("Aktarım Başarılı.");
                }
            }
            catch (Exception ex)
            {
                Funcs.closeWaitForm();
                MessageBox.Show(ex.Message);
            }

            finally
            {
                // The workbook is closed unsaved and released, and Quit runs on success, cancel or
                // error, so the hidden Excel instance neither waits on a save prompt nor keeps
                // running.
                workbook.Close(false, Type.Missing, Type.Missing);
                if (worksheet != null)
                    Marshal.ReleaseComObject(worksheet);
                Marshal.ReleaseComObject(workbook);
                excel.Quit();
                workbook = null;
                excel = null;
            }

        }



        /// <summary>
        /// Opens the edit form in edit mode on the binding source's current item. The item is cast
        /// without a position check, so a current item must exist.
        /// </summary>
        public void updateButton()
        {
            Mode = ZalveRel.Global.Islem.EDIT;
            this.frm = new FrmEditInsertForm(Mode, this.getFormCaption());
            item = (MATERIAL_SIZE_PLN_S)bs.Current;
            this.frm.bindingSource1.DataSource = item;

            this.frm.FormClosing += frm_FormClosing;
            this.frm.Shown += frm_Shown;
            vGridColSettings(frm.vGridControl1);
            frm.ShowDialog();
        }

        public void updateGrid()
        {

        }

        /// <summary>
        /// Applied again once the dialog is visible, because vGridColSettings does nothing while
        /// the grid has no rows.
        /// </summary>
        void frm_Shown(object sender, EventArgs e)
        {
            frm = sender as FrmEditInsertForm;
            vGridColSettings(frm.vGridControl1);
        }

        /// <summary>
        /// The lookups and row layout of the filter form are set when it is shown, so fillLookUps
        /// calls the service again on every opening.
        /// </summary>
        void frm_ShownF(object sender, EventArgs e)
        {
            frmF = sender as FrmFilterForm;
            vGridFColSettings(frmF.vGridControl1);
        }


        void frm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        /// <summary>
        /// Runs on every close of the filter dialog, however it was closed. The season and company
        /// from the bound record are stored, and the grid reloads with them.
        /// </summary>
        void frm_FormClosingF(object sender, FormClosingEventArgs e)
        {
            frmF = sender as FrmFilterForm;
            MATERIAL_SIZE_PLN_S filtre = (MATERIAL_SIZE_PLN_S)frmF.bindingSource1.DataSource;
            this.season = filtre.SEASON_ID;
            this.company = filtre.COMPANY_ID;
            fillBinding();
            gv.RefreshData();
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
        /// Title passed to the edit form.
        /// </summary>
        public string getFormCaption()
        {
            return " ÜRÜN BEDEN TANIM";
        }

        /// <summary>
        /// Acts only in insert or edit mode and only once rows exist: the ID row is made read-only
        /// and moved to the top.
        /// </summary>
        public void vGridColSettings(VGridControl grid)
        {
            if (mode == Islem.INSERT || mode == Islem.EDIT)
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
        /// Turns the filter form into a season and company picker. The two rows are moved to
        /// positions 0 and 1 and given the lookups, then positions 2 to 23 are hidden. The
        /// reindexing must come before the loop, which hides by position, and the grid needs at
        /// least 24 rows.
        /// </summary>
        public void vGridFColSettings(VGridControl grid)
        {
            if (grid.Rows.Count != 0)
            {
                grid.BestFit();
                this.fillLookUps();
                grid.Rows["rowSEASON_ID"].Properties.ReadOnly = false;
                grid.Rows["rowSEASON_ID"].Index = 0;
                grid.Rows["rowSEASON_ID"].Properties.RowEdit = lookUp1;
                grid.Rows["rowSEASON_ID"].Properties.Caption = "SEZON ADI";
                grid.Rows["rowCOMPANY_ID"].Properties.ReadOnly = false;
                grid.Rows["rowCOMPANY_ID"].Index = 1;
                grid.Rows["rowCOMPANY_ID"].Properties.RowEdit = lookUp2;
                grid.Rows["rowCOMPANY_ID"].Properties.Caption = "FİRMA ADI";
                for (int i = 2; i < 24; i++)
                {
                    grid.Rows[i].Visible = false;
                }
            }
        }

        /// <summary>
        /// Insert stays available and delete is switched off for this screen.
        /// </summary>
        public void setMenuItems(DevExpress.XtraBars.BarButtonItem bInsert, DevExpress.XtraBars.BarButtonItem bDelete)
        {
            bInsert.Enabled = true;
            bDelete.Enabled = false;
        }
    }
}
