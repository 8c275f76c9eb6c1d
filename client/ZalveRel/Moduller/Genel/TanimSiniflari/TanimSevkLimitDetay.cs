/*
 * Loads, edits, deletes and exports the SENDING_LIMIT_S detail rows that belong to one master
 * record, using the distribution service client from Kullanici.Instance. The caller builds it with
 * the master ID and must call init with the binding source and grid view before fillBinding or any
 * edit method. Inserts and dialog edits open a modal FrmEditInsertForm; its FormClosing handler
 * saves to the service and then reloads the list. In-grid edits go through updateGrid, which saves
 * only when the row differs from the server copy. The fields item, frm and Mode carry the current
 * row, dialog and operation between these calls.
 */
namespace ZalveRel.Moduller.Genel.TanimSiniflari
{
    using System;
    using System.Windows.Forms;
    using CalmeVel.EltevanServiceReferenceCL;
    using Tanimlar.GenelTanimFormu;
    using Moduller.Giris;
    using ZalveRel.Moduller.GenelTanimFormu;
    using ClientRepository;
    using ZalveRel.Global;
    using DevExpress.XtraVerticalGrid;
    using DevExpress.XtraBars;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraEditors.Repository;
    using System.Linq;


    public class TanimSevkLimitDetay : ITanimIslemleri
    {
        /// <summary>
        /// Fresh server copy of the detail rows, loaded by updateGrid only to compare against the
        /// edited row.
        /// </summary>
        private SENDING_LIMIT_S[] slDetayArray;
        /// <summary>
        /// Row being deleted, inserted or edited; it is overwritten by each operation and by the
        /// dialog's closing handler.
        /// </summary>
        private SENDING_LIMIT_S item;
        /// <summary>
        /// Dialog currently open for insert or edit; the Shown and FormClosing handlers reassign it
        /// from their sender.
        /// </summary>
        private FrmEditInsertForm frm;
        private BindingSource bs;
        private GridView gv;
        private RepositoryItemLookUpEdit lookUp1, lookUp2;
        /// <summary>
        /// Master record ID; every load filters on it, and insert stamps it into new rows.
        /// </summary>
        private long masterID;
        /// <summary>
        /// Stays at its default until insert, updateButton or updateGrid sets it, and is never
        /// reset afterwards; vGridColSettings reads it to decide whether to lay out the dialog.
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
        private Kullanici kullanici = Kullanici.Instance;

        public TanimSevkLimitDetay(long masterID)
        {
            this.masterID = masterID;
        }

        /// <summary>
        /// Must run before fillBinding, delete, updateGrid or export, since they all dereference bs
        /// or gv.
        /// </summary>
        public void init(BindingSource bs, GridView gv)
        {
            this.bs = bs;
            this.gv = gv;
        }

        /// <summary>
        /// Rebuilds both lookup editors from fresh service data on each call, so they reflect the
        /// current month/year and main group lists. The month/year lookup stores ID and shows
        /// MONTH_NAME; all auto-populated columns among the first 18 are hidden, then only
        /// MONTH_NAME and YEAR are made visible in the drop-down.
        /// </summary>
        private void fillLookUps()
        {
            lookUp1 = new RepositoryItemLookUpEdit();
            lookUp1.DataSource = Kullanici.Instance.Servisler.getGenelClient().getMonthYear();
            lookUp1.DisplayMember = "MONTH_NAME";
            lookUp1.ValueMember = "ID";
            lookUp1.PopulateColumns();

            for (int i = 0; i < 18; i++)
            {
                lookUp1.Columns[i].Visible = false;
            }
            lookUp1.Columns["MONTH_NAME"].Visible = true;
            lookUp1.Columns["YEAR"].Visible = true;

            lookUp2 = new RepositoryItemLookUpEdit();
            lookUp2.DataSource = Kullanici.Instance.Servisler.getGenelClient().getMaingroupList();
            lookUp2.DisplayMember = "NAME";
            lookUp2.ValueMember = "ID";
            lookUp2.PopulateColumns();
        }

        /// <summary>
        /// A service error is shown to the user and the binding keeps its previous data, but the
        /// column layout is still applied afterwards.
        /// </summary>
        public void fillBinding()
        {
            try
            {
                bs.DataSource = Kullanici.Instance.Servisler.getDagitimClient().getSendingLimitDetail(masterID);
                fillLookUps();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "HATA", MessageBoxButtons.OK);
            }
            gridColSettings();
        }

        /// <summary>
        /// Position -1 means the binding source has no current row, so there is nothing to delete.
        /// After a confirmed delete, the list is reloaded from the service; if the service throws,
        /// only the error is shown and the list is left as it was.
        /// </summary>
        public void delete()
        {
            item = null;
            if (bs.Position == -1)
                return;
            else
                item = (SENDING_LIMIT_S)bs.Current;
            DialogResult dr = MessageBox.Show("'" + item.ID.ToString() + " kaydını silmek istediğinizden emin misiniz ?", "Sil", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
            {
                try
                {
                    Kullanici.Instance.Servisler.getDagitimClient().deleteSendingLimitDetail(item);
                    fillBinding();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "HATA !", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// The layout is applied once here and again in frm_Shown; vGridColSettings skips a grid
        /// with no rows, so the second call covers a grid that only gets its rows once the form is
        /// shown.
        /// </summary>
        public void insert()
        {
            Mode = Islem.INSERT;
            frm = new FrmEditInsertForm(Mode, getFormCaption());
            item = new SENDING_LIMIT_S();
            // The new row is tied to the master limit record this screen was opened for. Without
            // it the row would not appear in getSendingLimitDetail(masterID).
            item.MASTER_ID = masterID;
            frm.bindingSource1.DataSource = item;
            frm.FormClosing += frm_FormClosing;
            frm.Shown += frm_Shown;
            vGridColSettings(frm.vGridControl1);
            frm.ShowDialog();
        }

        /// <summary>
        /// Mode is set to EDIT, so vGridColSettings leaves the vertical grid in its default layout
        /// for this dialog. The dialog is bound to the same object that bs.Current returns.
        /// </summary>
        public void updateButton()
        {
            Mode = Islem.EDIT;
            frm = new FrmEditInsertForm(Mode, getFormCaption());
            item = (SENDING_LIMIT_S)bs.Current;
            frm.bindingSource1.DataSource = item;
            frm.FormClosing += frm_FormClosing;
            frm.Shown += frm_Shown;
            vGridColSettings(frm.vGridControl1);
            frm.ShowDialog();
        }

        /// <summary>
        /// Saves an in-grid edit only when the focused row differs from the server's copy. It
        /// compares every public property of the bound row with the server row at the focused data
        /// source index; properties that are null on both sides are skipped. For example, if
        /// MAX_QTY is 100 in both and every other value matches, no call is made; if the grid shows
        /// 120, the loop stops at that property and the row is sent. The grid is not reloaded
        /// afterwards.
        /// </summary>
        public void updateGrid()
        {
            Mode = Islem.EDIT;
            int index = gv.GetFocusedDataSourceRowIndex();
            slDetayArray = Kullanici.Instance.Servisler.getDagitimClient().getSendingLimitDetail(masterID);
            item = (SENDING_LIMIT_S)bs.Current;
            try
            {
                System.Reflection.PropertyInfo[] itemProperties = item.GetType().GetProperties();
                bool changed = false;
                foreach (System.Reflection.PropertyInfo property in itemProperties)
                {
                    if (item.GetType().GetProperty(property.Name).GetValue(item, null) != null ||
                        slDetayArray[index].GetType().GetProperty(property.Name).GetValue(slDetayArray[index], null) != null)
                    {
                        // object.Equals treats one null and one non-null value as different, which
                        // counts as a change.
                        if (!object.Equals(item.GetType().GetProperty(property.Name).GetValue(item, null), slDetayArray[index].GetType().GetProperty(property.Name).GetValue(slDetayArray[index], null)))
                        {
                            changed = true;
                            break;
                        }
                    }
                }
                if (changed)
                    Kullanici.Instance.Servisler.getDagitimClient().updateSendingLimitDetail(item);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Reapplies the layout once the dialog is visible, when the vertical grid has generated
        /// its rows.
        /// </summary>
        void frm_Shown(object sender, EventArgs e)
        {
            frm = sender as FrmEditInsertForm;
            vGridColSettings(frm.vGridControl1);
        }

        /// <summary>
        /// Cancelling with IPTAL closes the dialog without saving or reloading. Otherwise the
        /// form's own islem value decides between insert and update, not this class's Mode. The
        /// list is reloaded even when the save failed.
        /// </summary>
        void frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            frm = sender as FrmEditInsertForm;
            if (frm.secim == Secim.IPTAL)
                return;
            item = (SENDING_LIMIT_S)frm.bindingSource1.Current;
            try
            {
                if (frm.islem == Islem.INSERT)
                {
                    Kullanici.Instance.Servisler.getDagitimClient().insertSendingLimitDetail(item);
                }
                else if (frm.islem == Islem.EDIT)
                {
                    Kullanici.Instance.Servisler.getDagitimClient().updateSendingLimitDetail(item);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "HATA !", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            fillBinding();
        }

        public void refresh()
        {
            fillBinding();
        }

        /// <summary>
        /// Hides the ID and key columns, orders the display columns left to right, and leaves only
        /// MAX_QTY editable. Any missing column name throws into the catch block, and the columns
        /// already set before it keep their settings.
        /// </summary>
        public void gridColSettings()
        {
            try
            {
                gv.BestFitColumns();
                gv.Columns["ID"].Visible = false;
                gv.Columns["SEASON_ID"].Visible = false;
                gv.Columns["MAINGROUP_ID"].Visible = false;
                gv.Columns["COMPANY_ID"].Visible = false;
                gv.Columns["CALENDAR_ID"].Visible = false;
                gv.Columns["MASTER_ID"].Visible = false;
                gv.Columns["PERIOD_TYPE"].Visible = false;

                gv.Columns["COMPANY"].VisibleIndex = 0;
                gv.Columns["COMPANY"].OptionsColumn.AllowEdit = false;
                gv.Columns["COMPANY"].Caption = "FİRMA";

                gv.Columns["SEASON"].VisibleIndex = 1;
                gv.Columns["SEASON"].OptionsColumn.AllowEdit = false;
                gv.Columns["SEASON"].Caption = "SEZON";

                gv.Columns["MAINGROUP"].VisibleIndex = 2;
                gv.Columns["MAINGROUP"].OptionsColumn.AllowEdit = false;
                gv.Columns["MAINGROUP"].Caption = "ÜRÜN GRUBU";

                gv.Columns["MONTH_NAME"].VisibleIndex = 3;
                gv.Columns["MONTH_NAME"].OptionsColumn.AllowEdit = false;
                gv.Columns["MONTH_NAME"].Caption = "AY";

                gv.Columns["YEAR_NAME"].VisibleIndex = 4;
                gv.Columns["YEAR_NAME"].OptionsColumn.AllowEdit = false;
                gv.Columns["YEAR_NAME"].Caption = "YIL";

                gv.Columns["MAX_QTY"].VisibleIndex = 5;
                gv.Columns["MAX_QTY"].OptionsColumn.AllowEdit = true;
                gv.Columns["MAX_QTY"].Caption = "LİMİT";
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
        /// Passed as the title to each FrmEditInsertForm that insert and updateButton open.
        /// </summary>
        public string getFormCaption()
        {
            return " SEVK LİMİT TANIM";
        }

        public void vGridColSettings(VGridControl grid)
        {
            // Mode is NONE until insert or updateButton has set it. In that state the layout is
            // applied as it is for insert.
            if (Mode == Islem.NONE || Mode == Islem.INSERT)
            {
                // The row names used below come from SENDING_LIMIT_S properties with a "row"
                // prefix; an empty grid is left untouched so that the indexers cannot fail.
                if (grid.Rows.Count != 0)
                {
                    grid.BestFit();

                    grid.Rows["rowID"].Index = 0;
                    grid.Rows["rowID"].Properties.ReadOnly = true;

                    // The lookups are rebuilt here so that the dialog's drop-downs are filled even
                    // when fillBinding failed.
                    fillLookUps();

                    grid.Rows["rowCALENDAR_ID"].Index = 1;
                    // The month is chosen through the month/year lookup, and its ID is what is
                    // stored in CALENDAR_ID.
                    grid.Rows["rowCALENDAR_ID"].Properties.RowEdit = lookUp1;
                    grid.Rows["rowCALENDAR_ID"].Properties.Caption = "AY";

                    grid.Rows["rowMAINGROUP_ID"].Index = 2;
                    grid.Rows["rowMAINGROUP_ID"].Properties.RowEdit = lookUp2;
                    grid.Rows["rowMAINGROUP_ID"].Properties.Caption = "ÜRÜN GRUBU";

                    grid.Rows["rowMAX_QTY"].Index = 3;
                    grid.Rows["rowMAX_QTY"].Properties.Caption = "SEVK LİMİT";

                    // The name and key rows are hidden because they are either derived on the
                    // server or set elsewhere, as MASTER_ID is in insert.
                    grid.Rows["rowMAINGROUP"].Visible = false;
                    grid.Rows["rowMASTER_ID"].Visible = false;
                    grid.Rows["rowPERIOD_TYPE"].Visible = false;
                    grid.Rows["rowMONTH_NAME"].Visible = false;
                    grid.Rows["rowYEAR_NAME"].Visible = false;
                    grid.Rows["rowSEASON_ID"].Visible = false;
                    grid.Rows["rowCOMPANY_ID"].Visible = false;
                    grid.Rows["rowSEASON"].Visible = false;
                    grid.Rows["rowCOMPANY"].Visible = false;
                }
            }
        }

        public void setMenuItems(BarButtonItem bInsert, BarButtonItem bDelete)
        {

        }

        public void import()
        {

        }

        /// <summary>
        /// Writes the rows currently bound in bs to a new Excel workbook through COM interop and
        /// lets the user save it. A wait form is shown only if none is already open, and it is
        /// closed before the save dialog appears.
        /// </summary>
        public void export()
        {
            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default == null)
                DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(WaitForm2), true, true);

            Microsoft.Office.Interop.Excel._Application excel = new Microsoft.Office.Interop.Excel.Application();
            Microsoft.Office.Interop.Excel._Workbook workbook = excel.Workbooks.Add(Type.Missing);
            Microsoft.Office.Interop.Excel._Worksheet worksheet = null;

            try
            {
                worksheet = workbook.ActiveSheet as Microsoft.Office.Interop.Excel._Worksheet;
                worksheet.Name = "Sevkiyat Limitleri";

                int rowIndex = 1;
                int colIndex = 1;

                // Columns A to D are set to text format and E and F to a whole-number format
                // before any values are written.
                worksheet.Columns["A"].NumberFormat = "@";
                worksheet.Columns["B"].NumberFormat = "@";
                worksheet.Columns["C"].NumberFormat = "@";
                worksheet.Columns["D"].NumberFormat = "@";
                worksheet.Columns["E"].NumberFormat = "##0";
                worksheet.Columns["F"].NumberFormat = "##0";

                // Relies on fillBinding having set bs.DataSource to the array that
                // getSendingLimitDetail returns.
                SENDING_LIMIT_S[] dt = (SENDING_LIMIT_S[])bs.DataSource;

                for (int i = 0; i < dt.Count<SENDING_LIMIT_S>(); i++)
                {
                    // The header row is written just before the first data row, so an empty list
                    // produces a sheet with no header. With two rows, the header goes to row 1 and
                    // the data to rows 2 and 3.
                    if (rowIndex == 1)
                    {
                        for (int j = 0; j < 6; j++)
                        {
                            switch (j)
                            {
                                case 0:
                                    worksheet.Cells[rowIndex, colIndex] = "FİRMA";
                                    break;
                                case 1:
                                    worksheet.Cells[rowIndex, colIndex] = "SEZON";
                                    break;
                                case 2:
                                    worksheet.Cells[rowIndex, colIndex] = "ÜRÜN GRUBU";
                                    break;
                                case 3:
                                    worksheet.Cells[rowIndex, colIndex] = "AY";
                                    break;
                                case 4:
                                    worksheet.Cells[rowIndex, colIndex] = "YIL";
                                    break;
                                case 5:
                                    worksheet.Cells[rowIndex, colIndex] = "LİMİT";
                                    break;
                                default:
                                    break;
                            }
                            colIndex++;
                        }
                        rowIndex++;
                        colIndex = 1;
                    }

                    // Each field is written as its ToString text, in the same column order as the
                    // header.
                    for (int j = 0; j < 6; j++)
                    {
                        switch (j)
                        {
                            case 0:
                                worksheet.Cells[rowIndex, colIndex] = dt[i].COMPANY.ToString();
                                break;
                            case 1:
                                worksheet.Cells[rowIndex, colIndex] = dt[i].SEASON.ToString();
                                break;
                            case 2:
                                worksheet.Cells[rowIndex, colIndex] = dt[i].MAINGROUP.ToString();
                                break;
                            case 3:
                                worksheet.Cells[rowIndex, colIndex] = dt[i].MONTH_NAME.ToString();
                                break;
                            case 4:
                                worksheet.Cells[rowIndex, colIndex] = dt[i].YEAR_NAME.ToString();
                                break;
                            case 5:
                                worksheet.Cells[rowIndex, colIndex] = dt[i].MAX_QTY.ToString();
                                break;
                            default:
                                break;
                        }
                        colIndex++;
                    }
                    colIndex = 1;
                    rowIndex++;
                }
                SaveFileDialog saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
                saveFileDialog1.Filter = "Excel files (*.xlsx)|*.xlsx|All files (*.*)|*.*";
                // FilterIndex is 1-based, so the dialog opens on the "All files" filter.
                saveFileDialog1.FilterIndex = 2;

                if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible == true)
                    DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();

                // Cancelling the dialog skips the save, and the workbook is then discarded in
                // finally.
                if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    workbook.SaveAs(saveFileDialog1.FileName, Type.Missing,
                Type.Missing, Type.Missing, Type.Missing, Type.Missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange,
                Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    MessageBox.Show("Aktarım Başarılı.");
                }
            }
            catch (Exception ex)
            {
                // The wait form is closed here as well, because the exception may have occurred
                // before the close above ran.
                Funcs.closeWaitForm();
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Excel is shut down whether the user saved, cancelled or hit an error. The
                // workbook is closed unsaved and released first, so no save prompt holds Excel.
                workbook.Close(false, Type.Missing, Type.Missing);
                if (worksheet != null)
                    Marshal.ReleaseComObject(worksheet);
                Marshal.ReleaseComObject(workbook);
                excel.Quit();
                workbook = null;
                excel = null;
            }
        }

        public void report()
        {

        }
    }
}
