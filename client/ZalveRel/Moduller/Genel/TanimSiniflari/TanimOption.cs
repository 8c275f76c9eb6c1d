/*
 * Loads the option list from the service client into a BindingSource and lets the user edit it on
 * screen, either in a dialog or directly in the grid. It also deletes all options, imports them
 * from the first sheet of an Excel file and exports the list to a new Excel workbook. init must
 * run first, because every other method uses the stored bs and gv. The edit dialog, the row being
 * edited and Mode are fields shared by updateButton and the dialog's event handlers. Column
 * layouts and the export only act when the project code is "ARF".
 */
using ClientRepository;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraVerticalGrid;
using Microsoft.Office.Interop.Excel;
using ZalveRel.Global;
using ZalveRel.Moduller.Genel.TanimSiniflari;
using ZalveRel.Moduller.GenelTanimFormu;
using ZalveRel.Moduller.Giris;
using ZalveRel.Moduller.Tanimlar.GenelTanimFormu;
using CalmeVel.EltevanServiceReferenceCL;
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ZalveRel.Moduller.Genel.TanimSiniflari
{
    public class TanimOption : ITanimIslemleri
    {
        #region Variables
        /// <summary>
        /// Result dialog for an import, created anew on each import.
        /// </summary>
        FrmImport frmI = null;
        /// <summary>
        /// Edit dialog opened by updateButton; both dialog handlers set it again from their sender.
        /// </summary>
        FrmEditInsertForm frm = null;
        BindingSource bs;
        GridView gv;
        /// <summary>
        /// vGridColSettings lays out rows only while this is EDIT or INSERT, and both update paths
        /// set EDIT before using it.
        /// </summary>
        private Islem mode;
        private Islem Mode
        {
            get
            {
                return mode;
            }
            set
            {
                mode = value;
            }
        }
        GENERIC_SURROGATE[] mmArray;
        /// <summary>
        /// Row being edited, shared by updateButton or updateGrid and frm_FormClosing.
        /// </summary>
        GENERIC_SURROGATE item;

        Kullanici kullanici = Kullanici.Instance;
        /// <summary>
        /// Read once when the object is built through the user singleton's service client; it
        /// selects the project-specific layouts and export.
        /// </summary>
        String prj = Kullanici.Instance.Servisler.getDagitimClient().getProject();
        #endregion

        /// <summary>
        /// Nothing is set up here, so init has to be called before anything that touches bs or gv.
        /// </summary>
        public TanimOption()
        {
        }

        /// <summary>
        /// bindingSource ve gridView tanımı
        /// </summary>
        /// <param name="bs"></param>
        /// <param name="gv"></param>
        public void init(BindingSource bs, GridView gv)
        {
            this.bs = bs;
            this.gv = gv;
        }

        /// <summary>
        /// Verilerin doldurulması için
        /// </summary>
        public void fillBinding()
        {
            try
            {
                // If the call throws, the previous DataSource stays bound and only the message is
                // shown.
                bs.DataSource = kullanici.Servisler.getDagitimClient().getOptions();
            }
            catch (Exception c)
            {
                MessageBox.Show(c.Message, "HATA", MessageBoxButtons.OK);
            }
            // Runs on success and on failure, so the columns are laid out again for whatever data
            // is bound.
            gridColSettings();
        }
        /// <summary>
        /// Tüm Satırları Silme
        /// </summary>
        public void delete()
        {
            // Any answer other than Yes leaves the data untouched.
            DialogResult result = MessageBox.Show("Tüm kayıtlar silinecek,  emin misiniz ?", "Sil", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                try
                {
                    // If the delete throws, the reload below is skipped and the grid keeps the old
                    // rows.
                    kullanici.Servisler.getDagitimClient().deleteOptions();
                    fillBinding();
                }
                catch (Exception ea)
                {
                    MessageBox.Show(ea.Message, "HATA !", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        public void insert()
        {
        }

        /// <summary>
        /// Satır Güncelleme (Form üzerinden)
        /// </summary>
        public void updateButton()
        {
            // Set before the dialog is built so that vGridColSettings shows the edit rows.
            Mode = Islem.EDIT;
            frm = new FrmEditInsertForm(Mode, getFormCaption());
            item = (GENERIC_SURROGATE)bs.Current;
            // A copy of the row is bound, so a cancelled edit leaves the listed option as it was;
            // a saved edit shows when the list is reloaded.
            item = Funcs.kopya(item);
            frm.bindingSource1.DataSource = item;
            // New handlers are attached to each new dialog, so saving happens when this dialog
            // closes, not after ShowDialog returns.
            frm.FormClosing += frm_FormClosing;
            frm.Shown += frm_Shown;
            // The layout is applied here and again in frm_Shown. vGridColSettings skips a grid
            // with no rows, so whichever call finds rows does the layout.
            vGridColSettings(frm.vGridControl1);
            frm.ShowDialog();
        }

        /// <summary>
        /// Satır Güncelleme (Grid üzerinden)
        /// </summary>
        public void updateGrid()
        {
            Mode = Islem.EDIT;
            // The list is fetched again from the service so the focused row can be compared with
            // the stored copy.
            mmArray = kullanici.Servisler.getDagitimClient().getOptions();

            // bs.Current already holds the grid edit, so it is the new value; mmArray[rowindex] is
            // the old one, found by the option's ID (ID1) whatever the order or count on the server.
            item = (GENERIC_SURROGATE)bs.Current;
            // Focused Row'da değişiklik olup olmadığını anlamak için
            int rowindex = Array.FindIndex(mmArray, m => m.ID1 == item.ID1);

            // If no stored option has the focused row's ID1, rowindex is -1, indexing throws, and
            // the catch below shows the message without updating.
            try
            {
                // PropertyInfo class'ı reflection işlemlerinde kullanılan önemli bir class. GetProperties, GetProperty extension method'larıyla property'lere ulaştık.
                PropertyInfo[] props = item.GetType().GetProperties();
                bool updateRow = false;
                foreach (PropertyInfo prop in props)
                {
                    // A property is compared only when at least one side is non-null, so both
                    // sides null count as unchanged.
                    if (item.GetType().GetProperty(prop.Name).GetValue(item, null) != null || mmArray[rowindex].GetType().GetProperty(prop.Name).GetValue(mmArray[rowindex], null) != null)
                    {
                        // object.Equals compares the boxed values. For example, STRVAL1 "A"
                        // against "A" is equal, but ID2 3 against 4 differs, which sets updateRow
                        // and stops the loop.
                        if (!Equals(item.GetType().GetProperty(prop.Name).GetValue(item, null), mmArray[rowindex].GetType().GetProperty(prop.Name).GetValue(mmArray[rowindex], null)))
                        {
                            updateRow = true;
                            break;
                        }
                    }
                }

                // When no property differs, no service call is made.
                if (updateRow)
                    kullanici.Servisler.getDagitimClient().updateOption(item);
            }
            catch (Exception ek)
            {
                MessageBox.Show(ek.Message);
            }
        }

        /// <summary>
        /// Satır Ekleme/Güncelleme Formu Gösterilirken
        /// </summary>
        private void frm_Shown(object sender, EventArgs e)
        {
            frm = sender as FrmEditInsertForm;
            vGridColSettings(frm.vGridControl1);
        }

        /// <summary>
        /// Satır Ekleme/Güncelleme Formu Kapatılırken
        /// </summary>
        private void frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            frm = sender as FrmEditInsertForm;

            // A cancelled dialog closes without saving and without reloading the list.
            if (frm.secim == Secim.IPTAL)
                return;

            // Current is the copy bound in updateButton, now holding the dialog's edits.
            item = (GENERIC_SURROGATE)frm.bindingSource1.Current;

            try
            {
                if (frm.islem == Islem.INSERT)
                {
                }
                else if (frm.islem == Islem.EDIT)
                {
                    // Only the EDIT case sends anything to the service.
                    kullanici.Servisler.getDagitimClient().updateOption(item);
                }
            }
            catch (Exception ek)
            {
                MessageBox.Show(ek.Message, "HATA !", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The dialog stays open with the entered values, to be saved again or cancelled.
                e.Cancel = true;
            }
            // Reloading after every saved close shows what the service now holds, including after
            // a failed update.
            fillBinding();
        }

        /// <summary>
        /// Grid'i Yenileme
        /// </summary>
        public void refresh()
        {
            fillBinding();
        }

        /// <summary>
        /// Grid'in Görsel Alan Ayarlarının Yapılması
        /// </summary>
        public void gridColSettings()
        {
            try
            {
                // Other projects keep the grid's columns exactly as they were bound.
                if (prj == "ARF")
                {
                    //Görsel Alanları autoPopulate true olarak ayarlamadığım için, önce tüm kolonları gizliyorum 
                    //sonra gerekli kolonları kendim düzenleyerek görünür ve kullanılabilir yapıyorum.
                    for (int i = 0; i < gv.Columns.Count; i++)
                        gv.Columns[i].Visible = false;

                    gv.Columns["STRVAL1"].Visible = true;
                    gv.Columns["STRVAL1"].VisibleIndex = 0;
                    gv.Columns["STRVAL1"].Width = 250;
                    // Both visible columns are read-only in the grid, while the dialog leaves ID2
                    // editable.
                    gv.Columns["STRVAL1"].OptionsColumn.AllowEdit = false;
                    gv.Columns["STRVAL1"].Caption = "OPTION KODU";

                    gv.Columns["ID2"].Visible = true;
                    gv.Columns["ID2"].VisibleIndex = 1;
                    gv.Columns["ID2"].Width = 150;
                    gv.Columns["ID2"].OptionsColumn.AllowEdit = false;
                    gv.Columns["ID2"].Caption = "TR1TO2";

                }
            }
            catch (Exception ea)
            {
                // Any failure while setting up the columns ends up here, shown with this prefix.
                MessageBox.Show("Alan tanımları hatalı" + ea.Message);
            }
        }

        public void destroy()
        {
        }

        public string getFormCaption()
        {
            // updateButton uses this text as the edit dialog's title.
            return " TR1TO2";
        }

        /// <summary>
        /// Form üzerinde Custom kontroller dizaynı
        /// </summary>
        /// <param name="grid"> dzn.vGridControl1</param>
        public void vGridColSettings(VGridControl grid)
        {
            if (Mode == Islem.EDIT || Mode == Islem.INSERT)
            {
                // A grid with no rows is left untouched, including its width.
                if (grid.Rows.Count != 0)
                {
                    if (prj == "ARF")
                    {
                        for (int i = 0; i < grid.Rows.Count; i++)
                            grid.Rows[i].Visible = false;

                        // Dialog rows are named "row" plus the field name, matching the grid
                        // columns above.
                        grid.Rows["rowSTRVAL1"].Visible = true;
                        grid.Rows["rowSTRVAL1"].Properties.ReadOnly = true;
                        grid.Rows["rowSTRVAL1"].Index = 0;
                        grid.Rows["rowSTRVAL1"].Properties.Caption = "OPTION";

                        grid.Rows["rowID2"].Visible = true;
                        grid.Rows["rowID2"].Properties.ReadOnly = false;
                        grid.Rows["rowID2"].Index = 1;
                        grid.Rows["rowID2"].Properties.Caption = "TR1TO2";
                    }
                    // Set for every project once rows exist, unlike the row layout above.
                    grid.Width = 400;
                }
            }
        }

        /// <summary>
        /// Menu = MenuItems olan genel butonlu formlarda kullanılır.
        /// </summary>
        public void setMenuItems(BarButtonItem bInsert, BarButtonItem bDelete)
        {
        }

        /// <summary>
        /// Excel Tabloları Veritabanına İmport Edilirken Kullanılır.
        /// </summary>
        public void import()
        {
            OpenFileDialog openFile = new OpenFileDialog();
            DialogResult dlgResult = openFile.ShowDialog();
            // If the user cancels the file dialog, nothing is opened or shown.
            if (dlgResult == DialogResult.OK)
            {
                // A wait form is shown only when no splash form is already registered.
                if (SplashScreenManager.Default == null)
                    SplashScreenManager.ShowForm(typeof(WaitForm2), true, true);

                // A separate hidden Excel instance reads the file, with alerts and screen updates
                // turned off.
                Microsoft.Office.Interop.Excel.Application excel = new Microsoft.Office.Interop.Excel.Application();

                Workbooks wbs = excel.Workbooks;

                Range range = null;
                Workbook wb = null;
                Worksheet worksheet = null;

                try
                {
                    excel.Visible = false;
                    excel.ScreenUpdating = false;
                    excel.DisplayAlerts = false;
                    wb = wbs.Open(openFile.FileName);
                    worksheet = wb.Worksheets[1];
                    range = worksheet.Range["A1", Type.Missing];

                    // From A1 this jumps right to the last filled cell of row 1, then down that
                    // column to its last filled cell. With headers in A1:C1 and data down to C10,
                    // the result is C10, so the range is A1:C10.
                    range = range.get_End(XlDirection.xlToRight);
                    range = range.get_End(XlDirection.xlDown);
                    // Relative A1-style address without dollar signs, such as "C10".
                    string addr = range.get_Address(false, false, XlReferenceStyle.xlA1, Type.Missing, Type.Missing);

                    range = worksheet.Range["A1", addr];

                    // Value2 of a multi-cell range is a two-dimensional object array, which
                    // Funcs.ToJaggedArray turns into rows of cells for the service.
                    dynamic list = range.Value2;
                    var funcs = new Funcs();
                    object[][] myArray = funcs.ToJaggedArray(list);

                    // The service returns message lines, shown one per line in the import dialog.
                    string[] returnString = kullanici.Servisler.getDagitimClient().importOption(myArray);

                    frmI = new FrmImport();
                    frmI.memoHata.Lines = returnString;

                    frmI.ShowDialog();

                    // The list is reloaded only after the result dialog is closed.
                    fillBinding();
                    gv.RefreshData();
                }
                catch (Exception ek)
                {
                    MessageBox.Show(ek.Message, "HATA !", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // Bu releaseComObject işlemi: Excel bazen hafızuda kalıyordu, kapatılamıyordu. Alttaki olay oldukça önemli.
                    range = null;
                    // Cleanup runs only when the workbook was opened. It closes the workbook,
                    // releases the sheet and workbook COM objects and quits Excel.
                    if (wb != null && excel != null)
                    {
                        wb.Close(Type.Missing, Type.Missing, Type.Missing);
                        Marshal.ReleaseComObject(worksheet);
                        Marshal.ReleaseComObject(wb);
                        excel.Quit();
                    }
                    excel = null;
                }
                // Eğer Splash Screen açık ise kapatılması gerekli, yoksa form her arka plana düştüğünde acayip bir sorun oluyor.
                if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                    SplashScreenManager.CloseForm();
            }
        }

        /// <summary>
        /// Veritabanındaki Tabloların Excel'e EXPORT Edilirken Kullanılır.
        /// </summary>
        public void export()
        {
            if (SplashScreenManager.Default == null)
                SplashScreenManager.ShowForm(typeof(WaitForm2), true, true);

            // A new Excel instance with an empty workbook receives the exported rows.
            var excel = new Microsoft.Office.Interop.Excel.Application();

            var workbook = excel.Workbooks.Add();

            Microsoft.Office.Interop.Excel._Worksheet worksheet = null;

            try
            {
                if (prj == "ARF")
                {
                    // The active sheet of the new workbook is renamed and filled.
                    worksheet = workbook.ActiveSheet;
                    worksheet.Name = "TR1TO2";

                    int rowCursor = 1;
                    int colCursor = 1;

                    // Columns A and B use the text format "@", so values are stored as text
                    // instead of being converted to numbers or dates.
                    worksheet.Columns["A"].NumberFormat = "@";
                    worksheet.Columns["B"].NumberFormat = "@";

                    // The cast holds when fillBinding succeeded, since the service's option list
                    // is bound as a GENERIC_SURROGATE array.
                    GENERIC_SURROGATE[] myArray = (GENERIC_SURROGATE[])bs.DataSource;

                    for (int j = 0; j < myArray.Length; j++)
                    {
                        // The header row is written once, before the first data row. An empty list
                        // writes no header and no rows.
                        if (rowCursor == 1)
                        {
                            // Eight positions are stepped through, but only 0 and 1 write a cell,
                            // and the cursor is reset afterwards. The output is therefore only
                            // columns A and B.
                            for (int k = 0; k < 8; k++)
                            {
                                switch (k)
                                {
                                    case 0:
                                        worksheet.Cells[rowCursor, colCursor] = "OPTION";
                                        break;
                                    case 1:
                                        worksheet.Cells[rowCursor, colCursor] = "TR1TO2";
                                        break;
                                }
                                colCursor++;
                            }
                            rowCursor++;
                            colCursor = 1;
                        }

                        // With two options, row 1 holds the headers and rows 2 and 3 hold each
                        // option's STRVAL1 and ID2.
                        for (int i = 0; i < 8; i++)
                        {
                            switch (i)
                            {
                                case 0:
                                    // A null STRVAL1 or ID2 makes ToString throw, which ends the
                                    // export in the catch below.
                                    worksheet.Cells[rowCursor, colCursor] = myArray[j].STRVAL1.ToString();
                                    break;
                                case 1:
                                    worksheet.Cells[rowCursor, colCursor] = myArray[j].ID2.ToString();
                                    break;
                            }
                            colCursor++;
                        }
                        colCursor = 1;
                        rowCursor++;
                    }
                    SaveFileDialog saveFileDialog = new SaveFileDialog();
                    saveFileDialog.Filter = "Excel files (*.xlsx)|*.xlsx|All files (*.*)|*.*";
                    // FilterIndex is 1-based, so 2 preselects "All files".
                    saveFileDialog.FilterIndex = 2;


                    // Eğer SplashScreen açılmışsa bu screeni kapatmak gerekli, saveFileDialog'a ulaşması mümkün olmuyor çünkü.
                    if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                        SplashScreenManager.CloseForm();

                    // Cancelling the save dialog skips SaveAs, and nothing is written.
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        workbook.SaveAs(saveFileDialog.FileName);
                        MessageBox.Show("Aktarım Başarılı.");
                    }
                }
            }
            catch (Exception ek)
            {
                MessageBox.Show(ek.Message);
            }
            finally
            {
                // Excel is quit whether or not the export succeeded or was saved.
                excel.Quit();
                workbook = null;
                excel = null;
                // The wait form is closed also when the export failed before the save dialog.
                Funcs.closeWaitForm();
            }
        }
        public void report()
        {
        }
    }
}
