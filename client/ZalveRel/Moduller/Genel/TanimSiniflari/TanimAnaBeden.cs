/*
 * Drives a definition screen for main-size records: it lists them, adds, edits and deletes single
 * records, and moves them to and from Excel, with every read and write going to the distribution
 * service client. init must come first, because fillBinding, delete, updateGrid and export all use
 * the BindingSource and GridView it stores. fillBinding loads the list and then applies the column
 * layout. insert and updateButton set Mode and open a modal edit dialog on one record, and
 * frm_FormClosing saves that record and reloads the list. vGridColSettings builds four cascading
 * lookups from one shared size list, and grdCellChange narrows the lower levels as the upper ones
 * are chosen.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ZalveRel.Moduller.GenelTanimFormu;
using ZalveRel.Moduller.Tanimlar.GenelTanimFormu;
using DevExpress.XtraGrid.Views.Grid;
using EltevanServiceReferenceCL = CalmeVel.EltevanServiceReferenceCL;
using ZalveRel.Moduller.Giris;
using System.Reflection;
using CalmeVel.EltevanServiceReferenceCL;
using ZalveRel.Global;
using ClientRepository;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Rows;
using Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraVerticalGrid.Events;

namespace ZalveRel.Moduller.Genel.TanimSiniflari
{
    /// <summary>
    /// Screen logic for main-size entries. The grid list, the lookups and the export are set up
    /// only when the project is "VALTATRO", and the report only when it is "SOLLALIO". Every read
    /// and write goes through the distribution client.
    /// </summary>
    public class TanimAnaBeden : ZalveRel.Moduller.GenelTanimFormu.ITanimIslemleri
    {
        /// <summary>
        /// Class is used for MainSize field definitions
        /// </summary>

        private CalmeVel.EltevanServiceReferenceCL.MAIN_SIZE_S[] mmArray;
        /// <summary>
        /// Record being deleted, edited or inserted. Each operation overwrites it, and
        /// frm_FormClosing replaces it with the dialog's current object before saving.
        /// </summary>
        private CalmeVel.EltevanServiceReferenceCL.MAIN_SIZE_S item;
        /// <summary>
        /// Dialog that import opens to show the lines the service returns.
        /// </summary>
        private ZalveRel.Moduller.Tanimlar.GenelTanimFormu.FrmImport frmI;

        /// <summary>
        /// The user singleton, captured once per instance and used for every service call.
        /// </summary>
        private Kullanici kullanici = Kullanici.Instance;
        #region "LOOKUPS"
        /// <summary>
        /// Editors for the brand, gender, main-group and size rows of the edit dialog. fillLookUps
        /// creates them and grdCellChange replaces the data sources of the last three.
        /// </summary>
        RepositoryItemLookUpEdit lookUp1;
        RepositoryItemLookUpEdit lookUp2;
        RepositoryItemLookUpEdit lookUp3;
        RepositoryItemLookUpEdit lookUp4;
        #endregion
        #region "ARRAYS"
        EltevanServiceReferenceCL.ENUM_DETAIL[] mgArray;
        EltevanServiceReferenceCL.ENUM_DETAIL[] knArray;
        EltevanServiceReferenceCL.ENUM_DETAIL[] cnArray;
        EltevanServiceReferenceCL.MATERIAL_SIZE[] szArray;
        #endregion
        /// <summary>
        /// Flat list of combinations from getBgmSizeList. Each element carries four ID/STRVAL
        /// pairs, one per lookup level, so all four lookups and their cascading filters are derived
        /// from it. It stays null until fillLookUps runs under "VALTATRO".
        /// </summary>
        EltevanServiceReferenceCL.GENERIC_SURROGATE[] szfArray;

        FrmEditInsertForm frm;
        /// <summary>
        /// Read from the service once, when the instance is constructed. All project-specific
        /// branches below compare against this value.
        /// </summary>
        String prj = Kullanici.Instance.Servisler.getDagitimClient().getProject();
        /// <summary>
        /// Set by init and used as the list's data source holder.
        /// </summary>
        BindingSource bs;
        GridView gv;
        VGridControl grd;

        /// <summary>
        /// Set by insert, updateButton and updateGrid; vGridColSettings reads it to decide whether
        /// the dialog rows get configured.
        /// </summary>
        private Islem mode;
        private Islem Mode
        {
            get { return mode; }
            set { mode = value; }
        }

        public TanimAnaBeden()
        {
        }

        /// <summary>
        /// Must run before fillBinding, delete, updateGrid or export, since those dereference bs or
        /// gv.
        /// </summary>
        public void init(BindingSource bs, GridView gv)
        {
            this.bs = bs;
            this.gv = gv;
        }

        /// <summary>
        /// this method is used to fill LOOKUPS.
        /// </summary>
        private void fillLookUps()
        {
            //lookUpdoldurmalari cok onemli
            if (prj == "VALTATRO")
            {
                // Fetched again on every call, and fillLookUps runs on every vGridColSettings call
                // that passes its checks, so each opening of the insert dialog re-reads the list.
                szfArray = kullanici.Servisler.getDagitimClient().getBgmSizeList();

                lookUp1 = new RepositoryItemLookUpEdit();
                // Grouping on the (ID1, STRVAL1) pair yields each brand once. For example,
                // elements (1,"A",10,…) and (1,"A",11,…) collapse to a single entry with ID1 1 and
                // label "A".
                lookUp1.DataSource = szfArray.GroupBy(p => new { p.ID1, p.STRVAL1 }).Select(pg => new CalmeVel.EltevanServiceReferenceCL.GENERIC_SURROGATE
                                                                                                     {
                                                                                                         ID1     = pg.Key.ID1, 
                                                                                                         STRVAL1 = pg.Key.STRVAL1
                                                                                                     });
                // The row shows STRVAL1 but stores ID1, so the record's MATERIAL_ATTRIBUTE1_ID
                // receives the id.
                lookUp1.DisplayMember = "STRVAL1";
                lookUp1.ValueMember = "ID1";
                // PopulateColumns makes a column for each property of GENERIC_SURROGATE; the loop
                // hides them all and the next line shows only the label.
                lookUp1.PopulateColumns();
                for (int i = 0; i < lookUp1.Columns.Count; i++)
                    lookUp1.Columns[i].Visible = false;
                lookUp1.Columns["STRVAL1"].Visible = true;

                // Starts with every gender in the list; grdCellChange narrows it once a brand is
                // chosen.
                lookUp2 = new RepositoryItemLookUpEdit();
                lookUp2.DataSource = szfArray.GroupBy(p => new { p.ID2, p.STRVAL2 }).Select(pg => new CalmeVel.EltevanServiceReferenceCL.GENERIC_SURROGATE
                                                                                                     {
                                                                                                         ID2     = pg.Key.ID2,
                                                                                                         STRVAL2 = pg.Key.STRVAL2
                                                                                                              });
                lookUp2.DisplayMember = "STRVAL2";
                lookUp2.ValueMember = "ID2";
                lookUp2.PopulateColumns();
                for (int i = 0; i < lookUp2.Columns.Count; i++)
                    lookUp2.Columns[i].Visible = false;
                lookUp2.Columns["STRVAL2"].Visible = true;

                // Same pattern for the third level, which is narrowed once both brand and gender
                // are set.
                lookUp3 = new RepositoryItemLookUpEdit();
                lookUp3.DataSource = szfArray.GroupBy(p => new { p.ID3, p.STRVAL3 }).Select(pg => new CalmeVel.EltevanServiceReferenceCL.GENERIC_SURROGATE
                                                                                                     {
                                                                                                         ID3     = pg.Key.ID3,
                                                                                                         STRVAL3 = pg.Key.STRVAL3
                                                                                                     });
                lookUp3.DisplayMember = "STRVAL3";
                lookUp3.ValueMember = "ID3";
                lookUp3.PopulateColumns();
                for (int i = 0; i < lookUp3.Columns.Count; i++)
                    lookUp3.Columns[i].Visible = false;
                lookUp3.Columns["STRVAL3"].Visible = true;

                // Feeds the SIZE_ID row, which is narrowed once the first three levels are set.
                lookUp4 = new RepositoryItemLookUpEdit();
                lookUp4.DataSource = szfArray.GroupBy(p => new { p.ID4, p.STRVAL4 }).Select(pg => new CalmeVel.EltevanServiceReferenceCL.GENERIC_SURROGATE
                                                                                                     {
                                                                                                         ID4     = pg.Key.ID4,
                                                                                                         STRVAL4 = pg.Key.STRVAL4
                                                                                                              });
                lookUp4.DisplayMember = "STRVAL4";
                lookUp4.ValueMember = "ID4";
                lookUp4.PopulateColumns();
                for (int i = 0; i < lookUp4.Columns.Count; i++)
                    lookUp4.Columns[i].Visible = false;
                lookUp4.Columns["STRVAL4"].Visible = true;
            }
        }

        /// <summary>
        /// this method is used to fill controls
        /// </summary>
        public void fillBinding()
        {
            try
            {
                // Replaces the whole data source with a fresh list. If the call fails, the message
                // is shown and the previous data source stays in place.
                bs.DataSource = kullanici.Servisler.getDagitimClient().getMainSizeList();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "HATA", MessageBoxButtons.OK);
            }

            // Runs even after a failed load, so the layout is reapplied to whatever the grid
            // holds.
            gridColSettings();
        }

        /// <summary>
        /// this method is used to delete grid
        /// </summary>
        public void delete()
        {
            item = null;
            // Position is -1 when the list is empty, and the method returns without asking.
            if (bs.Position != -1)//eğer grid dolu ise.
                item = (MAIN_SIZE_S)bs.Current;
            else
                return;

            DialogResult result = MessageBox.Show("'" + item.ID.ToString() + " kaydını silmek istediğinizden emin misiniz ?", "Sil", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                try
                {
                    // The list is reloaded only after a successful delete; on failure it keeps
                    // showing the record.
                    kullanici.Servisler.getDagitimClient().deleteMainSize(item);
                    fillBinding();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "HATA !", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        }

        /// <summary>
        /// this method is used to insert the row to tables
        /// </summary>
        public void insert()
        {

            // INSERT has to be set before vGridColSettings so that the lookup rows are configured.
            Mode = Islem.INSERT;
            frm = new FrmEditInsertForm(Mode, getFormCaption());
            // A new empty record is bound to the dialog, and frm_FormClosing sends it as an
            // insert.
            item = new MAIN_SIZE_S();
            frm.bindingSource1.DataSource = item;

            // The closing handler saves the record; the Shown handler reapplies the row settings
            // once the dialog is visible.
            frm.FormClosing += new FormClosingEventHandler(frm_FormClosing);
            frm.Shown       += new EventHandler(frm_Shown);
            // If the rows do not exist yet, the Rows.Count check makes this call do nothing, and
            // the call from frm_Shown does the work.
            vGridColSettings(frm.vGridControl1);

            // Blocks until the dialog closes, by which time frm_FormClosing has already saved and
            // reloaded.
            frm.ShowDialog();
        }

        /// <summary>
        /// this method is used to update the grid
        /// </summary>
        public void updateButton()
        {
            // In EDIT mode vGridColSettings skips its whole body, so the edit dialog keeps its
            // default rows without lookups or captions.
            Mode = Islem.EDIT;
            frm = new FrmEditInsertForm(Mode, getFormCaption());
            // Binds the list's current record; if the list is empty, Current is null and the
            // dialog gets no record.
            item = (MAIN_SIZE_S)bs.Current;
            frm.bindingSource1.DataSource = item;

            frm.FormClosing += new FormClosingEventHandler(frm_FormClosing);
            frm.Shown       += new EventHandler(frm_Shown);
            vGridColSettings(frm.vGridControl1);

            frm.ShowDialog();
        }

        /// <summary>
        /// this method is used for update process
        /// </summary>
        public void updateGrid()
        {
            Mode = Islem.EDIT;
            // The focused row's index is used to pick the matching record from a freshly fetched
            // list, so this depends on the server returning records in the same order as the
            // grid's source.
            int rowindex = gv.GetFocusedDataSourceRowIndex();
            mmArray = kullanici.Servisler.getDagitimClient().getMainSizeList();
            item = (MAIN_SIZE_S)bs.Current;

            try
            {
                // Walks every public property of the record, reading each value by reflection from
                // both the local and the fetched object.
                PropertyInfo[] infos = item.GetType().GetProperties();
                bool edit = false;
                foreach (PropertyInfo info in infos)
                {
                    // A property is compared only when at least one side is non-null; two nulls
                    // count as equal.
                    if (item.GetType().GetProperty(info.Name).GetValue(item, null) != null || mmArray[rowindex].GetType().GetProperty(info.Name).GetValue(mmArray[rowindex], null) != null)
                    {
                        // The first property whose two values differ under != sets the flag and
                        // ends the loop, and the update is sent only when the flag is set.
                        if (item.GetType().GetProperty(info.Name).GetValue(item, null) != mmArray[rowindex].GetType().GetProperty(info.Name).GetValue(mmArray[rowindex], null))
                        {
                            edit = true;
                            break;
                        }
                    }

                }
                if (edit)
                    kullanici.Servisler.getDagitimClient().updateMainSize(item);
            }
            catch (Exception ex)
            {
                // An index past the end of the fetched list, or a service error, ends up here and
                // is shown in a plain message box.
                MessageBox.Show(ex.Message);
            }

        }

        private void frm_Shown(object sender, EventArgs e)
        {
            // Takes the dialog from sender so the settings are applied to the form that raised the
            // event.
            frm = sender as FrmEditInsertForm;
            vGridColSettings(frm.vGridControl1);
        }

        private void frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            frm = sender as FrmEditInsertForm;
            // A cancel choice returns before saving and before reloading.
            if (frm.secim == Secim.IPTAL)
                return;

            // Saves the dialog's bound object, not the item field set when the dialog opened.
            item = (MAIN_SIZE_S)frm.bindingSource1.Current;
            try
            {
                // The operation is chosen by the dialog's own islem value, not by this class's
                // Mode.
                if (frm.islem == Islem.INSERT)
                {
                    kullanici.Servisler.getDagitimClient().insertMainSize(item);
                }
                else if (frm.islem == Islem.EDIT)
                {
                    kullanici.Servisler.getDagitimClient().updateMainSize(item);
                }
            }
            catch (Exception ex)
            {
                // An error is only reported: e.Cancel is not set, so the dialog still closes.
                MessageBox.Show(ex.Message, "HATA !", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Reloads even after a failed save, so the list shows what the server holds.
            fillBinding();
        }

        /// <summary>
        /// this method is used to refresh grids
        /// </summary>
        public void refresh()
        {
            fillBinding();
        }

        public void gridColSettings()
        {
            //Alan tanımları
            try
            {
                // Only "VALTATRO" gets this layout; other projects keep the grid's default
                // columns.
                if (prj == "VALTATRO")
                {
                    // Columns are looked up by property name. An error anywhere in this block is
                    // caught below and reported, and columns set before the failing one keep their
                    // new settings.
                    gv.Columns["MATERIAL_ATTRIBUTE1"].VisibleIndex = 0;
                    gv.Columns["MATERIAL_ATTRIBUTE1"].Width = 150;
                    gv.Columns["MATERIAL_ATTRIBUTE1"].OptionsColumn.AllowEdit = false;
                    gv.Columns["MATERIAL_ATTRIBUTE1"].Caption = "BRAND";

                    // The five text columns are shown in the order brand, gender, main group,
                    // size, main size, all read-only in the list, so editing happens only in the
                    // dialog.
                    gv.Columns["MATERIAL_ATTRIBUTE2"].VisibleIndex = 1;
                    gv.Columns["MATERIAL_ATTRIBUTE2"].Width = 150;
                    gv.Columns["MATERIAL_ATTRIBUTE2"].OptionsColumn.AllowEdit = false;
                    gv.Columns["MATERIAL_ATTRIBUTE2"].Caption = "GENDER";

                    gv.Columns["MATERIAL_ATTRIBUTE3"].VisibleIndex = 2;
                    gv.Columns["MATERIAL_ATTRIBUTE3"].Width = 150;
                    gv.Columns["MATERIAL_ATTRIBUTE3"].OptionsColumn.AllowEdit = false;
                    gv.Columns["MATERIAL_ATTRIBUTE3"].Caption = "MAINGROUP";

                    gv.Columns["SIZE"].VisibleIndex = 3;
                    gv.Columns["SIZE"].Width = 150;
                    gv.Columns["SIZE"].OptionsColumn.AllowEdit = false;
                    gv.Columns["SIZE"].Caption = "SIZE";

                    gv.Columns["MAIN_SIZE"].VisibleIndex = 4;
                    gv.Columns["MAIN_SIZE"].Width = 100;
                    gv.Columns["MAIN_SIZE"].OptionsColumn.AllowEdit = false;
                    gv.Columns["MAIN_SIZE"].Caption = "MAIN SIZE";

                    // Id and foreign-key columns are hidden, so the list shows only the text
                    // values.
                    gv.Columns["ID"].Visible = false;
                    gv.Columns["MATERIAL_ATTRIBUTE1_ID"].Visible = false;
                    gv.Columns["MATERIAL_ATTRIBUTE2_ID"].Visible = false;
                    gv.Columns["MATERIAL_ATTRIBUTE3_ID"].Visible = false;
                    gv.Columns["MATERIAL_ATTRIBUTE4_ID"].Visible = false;
                    gv.Columns["MATERIAL_ATTRIBUTE4"].Visible = false;
                    gv.Columns["COMPANY_ID"].Visible = false;
                    gv.Columns["COMPANY"].Visible = false;
                    gv.Columns["SIZE_ID"].Visible = false;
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

        public String getFormCaption()
        {
            // The leading space is part of the caption passed to the edit dialog.
            return " MAIN SIZE";
        }

        /// <summary>
        /// this method is used for VGRIDCONTROLs to fill insert and update forms.
        /// </summary>
        /// <param name="grid"></param>
        public void vGridColSettings(VGridControl grid)
        {
            // Only the NONE and INSERT modes configure the dialog; EDIT leaves it untouched.
            if (Mode == Islem.NONE || Mode == Islem.INSERT)
            {
                // An empty row collection means the dialog is not built yet; the call from
                // frm_Shown repeats this once it is.
                if (grid.Rows.Count != 0)
                {
                    // Runs before the project check, so the lookups are filled only under
                    // "VALTATRO", since fillLookUps checks the project too.
                    fillLookUps();

                    //2 valtatro
                    if (prj == "VALTATRO")
                    {
                        #region "LOOKUPS EDIT"

                        // Every value change in the dialog re-filters the lower lookups through
                        // grdCellChange.
                        grid.CellValueChanged += new CellValueChangedEventHandler(grdCellChange);


                        // The id rows carry the lookups, so the user picks a label while the
                        // record stores the id. The matching text rows are hidden further down.
                        grid.Rows["rowMATERIAL_ATTRIBUTE1_ID"].Properties.ReadOnly = false;
                        grid.Rows["rowMATERIAL_ATTRIBUTE1_ID"].Index = 0;
                        grid.Rows["rowMATERIAL_ATTRIBUTE1_ID"].Properties.RowEdit = lookUp1;//laz
                        grid.Rows["rowMATERIAL_ATTRIBUTE1_ID"].Properties.Caption = "BRAND";

                        grid.Rows["rowMATERIAL_ATTRIBUTE2_ID"].Properties.ReadOnly = false;
                        grid.Rows["rowMATERIAL_ATTRIBUTE2_ID"].Index = 1;
                        grid.Rows["rowMATERIAL_ATTRIBUTE2_ID"].Properties.RowEdit = lookUp2;//laz
                        grid.Rows["rowMATERIAL_ATTRIBUTE2_ID"].Properties.Caption = "GENDER";

                        grid.Rows["rowMATERIAL_ATTRIBUTE3_ID"].Properties.ReadOnly = false;
                        grid.Rows["rowMATERIAL_ATTRIBUTE3_ID"].Index = 2;
                        grid.Rows["rowMATERIAL_ATTRIBUTE3_ID"].Properties.RowEdit = lookUp3;//laz
                        grid.Rows["rowMATERIAL_ATTRIBUTE3_ID"].Properties.Caption = "MAINGROUP";

                        grid.Rows["rowSIZE_ID"].Properties.ReadOnly = false;
                        grid.Rows["rowSIZE_ID"].Index = 3;
                        grid.Rows["rowSIZE_ID"].Properties.RowEdit = lookUp4;//laz
                        grid.Rows["rowSIZE_ID"].Properties.Caption = "SIZE";

                        // MAIN_SIZE stays a plain editable row with no lookup.
                        grid.Rows["rowMAIN_SIZE"].Properties.ReadOnly = false;
                        grid.Rows["rowMAIN_SIZE"].Index = 4;
                        grid.Rows["rowMAIN_SIZE"].Properties.Caption = "MAIN SIZE";

                        grid.Rows["rowID"].Visible = false;
                        grid.Rows["rowMATERIAL_ATTRIBUTE1"].Visible = false;
                        grid.Rows["rowMATERIAL_ATTRIBUTE2"].Visible = false;
                        grid.Rows["rowMATERIAL_ATTRIBUTE3"].Visible = false;
                        grid.Rows["rowMATERIAL_ATTRIBUTE4"].Visible = false;
                        grid.Rows["rowMATERIAL_ATTRIBUTE4_ID"].Visible = false;
                        grid.Rows["rowSIZE"].Visible = false;
                        grid.Rows["rowCOMPANY_ID"].Visible = false;
                        grid.Rows["rowCOMPANY"].Visible = false;
                        #endregion
                    }

                    // Applied under any project once rows exist.
                    grid.Width = 400;

                }
            }
        }

        private void grdCellChange(object sender, EventArgs e)
        {
            // Each change re-runs all three filters below, based on which levels currently hold a
            // value.
            grd = sender as VGridControl;
            // Keeps only combinations under the chosen brand. For example, with elements (ID1 1,
            // ID2 10), (1, 11) and (2, 10), picking brand 1 leaves genders 10 and 11. The cast
            // unboxes, so the row value must be a boxed long.
            if (grd.Rows["rowMATERIAL_ATTRIBUTE1_ID"].Properties.Value != null)
                lookUp2.DataSource = szfArray.Where(p => p.ID1 == (long)grd.Rows["rowMATERIAL_ATTRIBUTE1_ID"].Properties.Value).GroupBy(p => new { p.ID2, p.STRVAL2 }).Select(pg => new CalmeVel.EltevanServiceReferenceCL.GENERIC_SURROGATE
                {
                    ID2 = pg.Key.ID2,
                    STRVAL2 = pg.Key.STRVAL2
                });
            // The third level needs both brand and gender, and matches elements on both ids.
            if (grd.Rows["rowMATERIAL_ATTRIBUTE1_ID"].Properties.Value != null && grd.Rows["rowMATERIAL_ATTRIBUTE2_ID"].Properties.Value != null)
                lookUp3.DataSource = szfArray.Where(p => p.ID1 == (long)grd.Rows["rowMATERIAL_ATTRIBUTE1_ID"].Properties.Value && p.ID2 == (long)grd.Rows["rowMATERIAL_ATTRIBUTE2_ID"].Properties.Value).GroupBy(p => new { p.ID3, p.STRVAL3 }).Select(pg => new CalmeVel.EltevanServiceReferenceCL.GENERIC_SURROGATE
                {
                    ID3 = pg.Key.ID3,
                    STRVAL3 = pg.Key.STRVAL3
                });
            // Sizes are narrowed only when all three upper levels are set, matching on all three
            // ids.
            if (grd.Rows["rowMATERIAL_ATTRIBUTE1_ID"].Properties.Value != null && grd.Rows["rowMATERIAL_ATTRIBUTE2_ID"].Properties.Value != null && grd.Rows["rowMATERIAL_ATTRIBUTE3_ID"].Properties.Value != null)
                lookUp4.DataSource = szfArray.Where(p => p.ID1 == (long)grd.Rows["rowMATERIAL_ATTRIBUTE1_ID"].Properties.Value && p.ID2 == (long)grd.Rows["rowMATERIAL_ATTRIBUTE2_ID"].Properties.Value && p.ID3 == (long)grd.Rows["rowMATERIAL_ATTRIBUTE3_ID"].Properties.Value).GroupBy(p => new { p.ID4, p.STRVAL4 }).Select(pg => new CalmeVel.EltevanServiceReferenceCL.GENERIC_SURROGATE
                {
                    ID4 = pg.Key.ID4,
                    STRVAL4 = pg.Key.STRVAL4
                });
        }

        public void setMenuItems(BarButtonItem bInsert, BarButtonItem bDelete) { }

        /// <summary>
        /// Main import process.
        /// </summary>
        public void import()
        {
            // Nothing happens unless the user confirms a file.
            OpenFileDialog _open = new OpenFileDialog();
            DialogResult _result = _open.ShowDialog();
            if (_result == DialogResult.OK)
            {
                // The wait form is shown only if no splash form is already active.
                if (SplashScreenManager.Default is null)
                    SplashScreenManager.ShowForm(typeof(WaitForm2), true, true);

                #region "EXCEL READ PROCESS"
                // Starts a hidden Excel instance that the finally block closes.
                Microsoft.Office.Interop.Excel.Application excelapp = new Microsoft.Office.Interop.Excel.Application();
                Workbooks excelWorkbooks = excelapp.Workbooks;

                Microsoft.Office.Interop.Excel.Range range = null;
                Microsoft.Office.Interop.Excel.Workbook excelWorkbook = null;
                Microsoft.Office.Interop.Excel.Worksheet excelWorksheet = null;

                try
                {
                    excelapp.Visible = false;
                    excelapp.ScreenUpdating = false;
                    excelapp.DisplayAlerts = false;

                    /// Excel dosyasýný açar.
                    excelWorkbook = excelWorkbooks.Open(_open.FileName);


                    // Worksheets are indexed from 1, so this is the first sheet.
                    excelWorksheet = excelWorkbook.Worksheets[1];

                    /// Excel dosyasýndaki Worksheet'e ulaþýr.
                    range = excelWorksheet.get_Range("A1");

                    /// Excel dosyasýnýn son kolonunu al.
                    range = range.get_End(XlDirection.xlToRight);

                    // Excel dosyasýnýn son satýrýný al.
                    range = range.get_End(XlDirection.xlDown);

                    // Excel dosyasýný A1 hücresinden - (son satýr, son kolon
                    string shadress = range.get_Address(false, false, XlReferenceStyle.xlA1);
                    // The corner comes from two jumps: right from A1 to the last filled header
                    // cell, then down that column to the last filled cell. With headers in A1:E1
                    // and data down to E20, the address is "E20" and the range is A1:E20, so a
                    // blank cell partway through the header row or that column cuts the range
                    // short.
                    range = excelWorksheet.get_Range("A1", shadress);

                    // Value2 gives the raw cell values as a two-dimensional array, which is turned
                    // into a jagged array for the service call.
                    object[,] objects = range.Value2;


                    Funcs f = new Funcs();
                    Object[][] veri = f.ToJaggedArray(objects);
                    #endregion
                    // The whole range, header row included, goes to the service in one call, and
                    // the returned lines are shown in the import dialog.
                    string[] ret = kullanici.Servisler.getDagitimClient().importMainSize(veri);

                    frmI = new FrmImport();
                    frmI.memoHata.Lines = ret;
                    frmI.ShowDialog();
                    // The list is reloaded after the result dialog closes.
                    fillBinding();
                    gv.RefreshData();

                }
                finally
                {
                    // Bütün nesneleri boþ deðere set eder.
                    range = null;

                    // Excel dosyasýný kapatýr ve nesneyi finalystan çýkarýr.
                    if (excelWorkbook != null && excelapp != null)
                    {
                        // The workbook is closed and released only if it was opened. There is no
                        // catch, so an error still propagates after this cleanup.
                        excelWorkbook.Close();
                        Marshal.ReleaseComObject(excelWorksheet);
                        Marshal.ReleaseComObject(excelWorkbook);
                    }
                    // Quit runs in every case so the hidden Excel instance does not stay open.
                    excelapp.Quit();

                    excelapp = null;

                    // Closes the wait form only if it is still showing.
                    if (SplashScreenManager.Default != null)
                        if (SplashScreenManager.Default.IsSplashFormVisible)
                            SplashScreenManager.CloseForm();
                }
            }
        }

        /// <summary>
        /// XLSX export
        /// </summary>
        public void export()
        {


            if (SplashScreenManager.Default is null)
                SplashScreenManager.ShowForm(typeof(WaitForm2), true, true);

            // A new Excel instance and an empty workbook, both closed in the finally block.
            Microsoft.Office.Interop.Excel._Application app = new Microsoft.Office.Interop.Excel.Application();
            Microsoft.Office.Interop.Excel._Workbook workbook = app.Workbooks.Add(Type.Missing);

            Microsoft.Office.Interop.Excel._Worksheet worksheet = null;

            try
            {
                // Under any other project nothing is written, and the finally block discards the
                // empty workbook.
                if (prj == "VALTATRO")
                {
                    worksheet = workbook.ActiveSheet;
                    worksheet.Name = "Main Size";
                    int i = 1;
                    int j = 1;
                    // Format "@" keeps columns A to D as text; column E gets a whole-number
                    // format.
                    worksheet.Columns["A"].NumberFormat = "@";
                    worksheet.Columns["B"].NumberFormat = "@";
                    worksheet.Columns["C"].NumberFormat = "@";
                    worksheet.Columns["D"].NumberFormat = "@";
                    worksheet.Columns["E"].NumberFormat = "##0";
                    // The cast needs the data source to be a MAIN_SIZE_S array; any other type
                    // throws and the catch ends the export.
                    MAIN_SIZE_S[] objectarray = (MAIN_SIZE_S[])bs.DataSource;


                    // i is the sheet row and j the sheet column, both 1-based. For three records,
                    // the header goes to row 1 and the data to rows 2 to 4; an empty list writes
                    // nothing, not even the header.
                    for (int row = 0; row < objectarray.Length; row++)//set the values for rows
                    {
                        // True only on the first record, so the header is written once.
                        if (i == 1)
                        {
                            for (int col = 0; col < 5; col++)  //header row for given columns
                            {
                                switch (col)
                                {
                                    case 0: worksheet.Cells[i, j] = "BRAND"; break;
                                    case 1: worksheet.Cells[i, j] = "GENDER"; break;
                                    case 2: worksheet.Cells[i, j] = "MAINGROUP"; break;
                                    case 3: worksheet.Cells[i, j] = "SIZE"; break;
                                    case 4: worksheet.Cells[i, j] = "MAIN SIZE"; break;
                                }
                                j++;
                            }
                            i++;
                            j = 1;
                        }
                        for (int col = 0; col < 5; col++)
                        {
                            switch (col)
                            {
                                // If one of these properties holds a null reference, ToString
                                // throws and the catch ends the export without saving.
                                case 0: worksheet.Cells[i, j] = objectarray[row].MATERIAL_ATTRIBUTE1.ToString(); break;
                                case 1: worksheet.Cells[i, j] = objectarray[row].MATERIAL_ATTRIBUTE2.ToString(); break;
                                case 2: worksheet.Cells[i, j] = objectarray[row].MATERIAL_ATTRIBUTE3.ToString(); break;
                                case 3: worksheet.Cells[i, j] = objectarray[row].SIZE.ToString(); break;
                                case 4: worksheet.Cells[i, j] = objectarray[row].MAIN_SIZE.ToString(); break;
                            }
                            j++;
                        }
                        j = 1;
                        i++;
                    }
                    SaveFileDialog saveDialog = new SaveFileDialog();
                    saveDialog.Filter = "Excel files (*.xlsx)|*.xlsx|All files (*.*)|*.*";
                    // FilterIndex is 1-based, so 2 preselects the "All files" filter.
                    saveDialog.FilterIndex = 2;

                    // The wait form is closed before the save dialog opens so it does not cover
                    // it.
                    if (SplashScreenManager.Default != null)
                        if (SplashScreenManager.Default.IsSplashFormVisible)
                            SplashScreenManager.CloseForm();

                    if (saveDialog.ShowDialog() == DialogResult.OK)
                    {
                        // Saves only when the user confirms a file name; otherwise the finally
                        // block discards the workbook.
                        workbook.SaveAs(saveDialog.FileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                        MessageBox.Show("Aktarım Başarılı.");
                    }
                }
            }
            catch (Exception ex)
            {
                // Closes the wait form on error before the message is shown.
                Funcs.closeWaitForm();
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // The wait form is closed (also under a project with no export), and the workbook
                // closed unsaved and released, so Excel quits whether or not the file was saved or
                // an error occurred.
                Funcs.closeWaitForm();
                workbook.Close(false, Type.Missing, Type.Missing);
                if (worksheet != null)
                    Marshal.ReleaseComObject(worksheet);
                Marshal.ReleaseComObject(workbook);
                app.Quit();
                workbook = null;
                app = null;
            }
        }

        /// <summary>
        /// Main report process.
        /// </summary>
        public void report()
        {
            // The report is offered only for the "SOLLALIO" project and company id 3. It opens a
            // non-modal pivot form.
            if (prj == "SOLLALIO" && kullanici.companyid == 3)
            {
                TanimDgtMinMax dgtMinMax = new TanimDgtMinMax();
                FrmTanimPivotForm f = new FrmTanimPivotForm(dgtMinMax);
                f.Show();
            }
        }
    }
}
