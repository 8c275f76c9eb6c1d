/*
 * Keeps the min/max stock limit records of one definition screen in step with the distribution
 * service. init stores the binding source and grid view. fillBinding loads the list and reapplies
 * the column layout. insert, updateButton and updateGrid send changes back through the same
 * service client. The project code in prj decides which columns the grid shows, which lookups and
 * rows the edit form gets, and which layout export writes. The Mode field, set by insert and the
 * update methods, decides whether vGridColSettings sets up the edit form. import passes the first
 * worksheet of a chosen workbook to the service, and export writes the bound list to a new
 * workbook.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraVerticalGrid;
using Microsoft.Office.Interop.Excel;
using ZalveRel.Global;
using ZalveRel.Moduller.Giris;
using ZalveRel.Moduller.GenelTanimFormu;
using ZalveRel.Moduller.Tanimlar.GenelTanimFormu;
using CalmeVel.EltevanServiceReferenceCL;
using System;
using System.Data;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ZalveRel.Moduller.Genel.TanimSiniflari
{
    /// <summary>
    /// Definition handler for min/max stock limits. Grid columns, edit-form rows, lookups and the
    /// Excel layout all depend on the project code read once from the distribution service when the
    /// object is created.
    /// </summary>
    public class TanimMinMaxLimit : ITanimIslemleri
    {
        /// <summary>
        /// Holds the server list that updateGrid fetches for its comparison; it is read by the
        /// grid's focused data-source index, so its order must match the bound list.
        /// </summary>
        MINMAX_LIMIT_S[] mmArray;
        /// <summary>
        /// The record being deleted, inserted or edited, shared by delete, insert, updateButton,
        /// updateGrid and the FormClosing handler; each of them assigns it before reading it.
        /// </summary>
        MINMAX_LIMIT_S item;
        /// <summary>
        /// Window that lists the service's import result lines; a new one is created for each
        /// import and shown modally.
        /// </summary>
        FrmImport frmI;
        /// <summary>
        /// Lookup editors that fillLookUps builds again on each call; the project decides what each
        /// slot holds, and lookUp5 is assigned only under BR.
        /// </summary>
        RepositoryItemLookUpEdit lookUp1;
        RepositoryItemLookUpEdit lookUp2;
        RepositoryItemLookUpEdit lookUp3;
        RepositoryItemLookUpEdit lookUp4;
        RepositoryItemLookUpEdit lookUp5;

        /// <summary>
        /// Data sources for the lookup editors. Each is replaced by a fresh service result when
        /// fillLookUps runs for a project that uses it, and is null if that project never loads it.
        /// </summary>
        ENUM_DETAIL[] mgArray;
        ENUM_DETAIL[] knArray;
        ENUM_DETAIL[] cnArray;
        RENVAREN_SUBE_S[] stArray;
        ENUM_DETAIL[] bnArray;
        MATERIAL_COLOR_S[] clArray;
        MATERIAL_SIZE[] szArray;
        ENUM_DETAIL[] drArray;


        /// <summary>
        /// The edit form that is open; insert and updateButton create it, and the Shown and
        /// FormClosing handlers assign it again from their sender.
        /// </summary>
        FrmEditInsertForm frm;
        /// <summary>
        /// Set only by init; fillBinding, delete, updateButton, updateGrid, gridColSettings and
        /// export all read bs or gv, so init must run before any of them.
        /// </summary>
        BindingSource bs;
        GridView gv;
        /// <summary>
        /// Starts at NONE. insert sets INSERT, and updateButton and updateGrid set EDIT. Nothing
        /// resets it, so after an edit it stays EDIT until the next insert.
        /// </summary>
        Islem mode = Islem.NONE;

        /// <summary>
        /// A plain wrapper over mode with no side effects; vGridColSettings reads it to decide
        /// whether to set up the form.
        /// </summary>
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
        /// <summary>
        /// Shared session object that supplies the service clients used throughout, and the company
        /// id that report checks.
        /// </summary>
        Giris.Kullanici kullanici = Giris.Kullanici.Instance;
        /// <summary>
        /// The project code is fetched from the service at construction; a project other than the
        /// three handled gets no column setup, no lookups and an empty export.
        /// </summary>
        string prj = Giris.Kullanici.Instance.Servisler.getDagitimClient().getProject();
        /// <summary>
        /// The constructor body is empty, but the prj field initializer above still calls the
        /// service, so creating the object already needs a working distribution client.
        /// </summary>
        public TanimMinMaxLimit()
        {

        }
        /// <summary>
        /// Only stores the references; no data is loaded until fillBinding or refresh runs.
        /// </summary>
        public void init(BindingSource bs, GridView gv)
        {
            this.bs = bs;
            this.gv = gv;
        }

        /// <summary>
        /// Builds the lookup editors for the edit form. Each lookup first hides every column, then
        /// shows only code and display name; the column names must exist on the returned type or
        /// the indexer fails.
        /// </summary>
        private void fillLookUps()
        {
            // The meaning of lookUp1 to lookUp5 differs by project; only the RENRIREX rows in
            // vGridColSettings attach them to form rows.
            if (prj == "RENRIREX")
            {
                // Pattern shared by each lookup: DataSource is the fetched array, DisplayMember is
                // the text shown in the box, and ValueMember is the property copied into the bound
                // record's field. PopulateColumns makes one column per public property, so the
                // hide loop can then reach every column.
                lookUp1 = new RepositoryItemLookUpEdit();
                // The enum group "KAYNAK" is read from the distribution client; when an entry is
                // picked, its VALUE_ID is what the edit row stores.
                knArray = kullanici.Servisler.getDagitimClient().getEnumDetail("KAYNAK");
                lookUp1.DataSource = knArray;
                lookUp1.DisplayMember = "VALUE_DISPLAY";
                lookUp1.ValueMember = "VALUE_ID";
                lookUp1.PopulateColumns();
                for (int a = 0; a < lookUp1.Columns.Count; a++)
                    lookUp1.Columns[a].Visible = false;
                lookUp1.Columns["CODE"].Visible = true;
                lookUp1.Columns["VALUE_DISPLAY"].Visible = true;

                // The second slot holds the "GENDER" enum group here, using the same display and
                // value members as the first.
                lookUp2 = new RepositoryItemLookUpEdit();
                cnArray = kullanici.Servisler.getDagitimClient().getEnumDetail("GENDER");
                lookUp2.DataSource = cnArray;
                lookUp2.DisplayMember = "VALUE_DISPLAY";
                lookUp2.ValueMember = "VALUE_ID";
                lookUp2.PopulateColumns();
                for (int b = 0; b < lookUp2.Columns.Count; b++)
                    lookUp2.Columns[b].Visible = false;
                lookUp2.Columns["CODE"].Visible = true;
                lookUp2.Columns["VALUE_DISPLAY"].Visible = true;

                // The third slot holds the "MAINGROUP" enum group under this project.
                lookUp3 = new RepositoryItemLookUpEdit();
                mgArray = kullanici.Servisler.getDagitimClient().getEnumDetail("MAINGROUP");
                lookUp3.DataSource = mgArray;
                lookUp3.DisplayMember = "VALUE_DISPLAY";
                lookUp3.ValueMember = "VALUE_ID";
                lookUp3.PopulateColumns();
                for (int c = 0; c < lookUp3.Columns.Count; c++)
                    lookUp3.Columns[c].Visible = false;
                lookUp3.Columns["CODE"].Visible = true;
                lookUp3.Columns["VALUE_DISPLAY"].Visible = true;

                // Store rows come from the general client and use SUBE_ADI and ID as members
                // instead of the enum VALUE_* pair, so the code and name columns differ from the
                // enum lookups.
                lookUp4 = new RepositoryItemLookUpEdit();
                stArray = kullanici.Servisler.getGenelClient().getStoreList();
                lookUp4.DataSource = stArray;
                lookUp4.DisplayMember = "SUBE_ADI";
                lookUp4.ValueMember = "ID";
                lookUp4.PopulateColumns();
                for (int d = 0; d < lookUp4.Columns.Count; d++)
                    lookUp4.Columns[d].Visible = false;
                lookUp4.Columns["CODE"].Visible = true;
                lookUp4.Columns["SUBE_ADI"].Visible = true;
            }
            // These project checks are separate ifs, not else-ifs; since prj holds one value, at
            // most one block runs per call.
            if (prj == "BR")
            {
                // Under BR the first slot holds the "MERCHGROUP" enum group instead of "KAYNAK".
                lookUp1 = new RepositoryItemLookUpEdit();
                knArray = kullanici.Servisler.getDagitimClient().getEnumDetail("MERCHGROUP");
                lookUp1.DataSource = knArray;
                lookUp1.DisplayMember = "VALUE_DISPLAY";
                lookUp1.ValueMember = "VALUE_ID";
                lookUp1.PopulateColumns();
                for (int e = 0; e < lookUp1.Columns.Count; e++)
                    lookUp1.Columns[e].Visible = false;
                lookUp1.Columns["CODE"].Visible = true;
                lookUp1.Columns["VALUE_DISPLAY"].Visible = true;

                // The colour list comes from the SCM client; CODE is displayed and ID is stored,
                // and the visible columns are CODE and ADI.
                lookUp2 = new RepositoryItemLookUpEdit();
                clArray = kullanici.Servisler.getScmClient().getRenkList();
                lookUp2.DataSource = clArray;
                lookUp2.DisplayMember = "CODE";
                lookUp2.ValueMember = "ID";
                lookUp2.PopulateColumns();
                for (int f = 0; f < lookUp2.Columns.Count; f++)
                    lookUp2.Columns[f].Visible = false;
                lookUp2.Columns["CODE"].Visible = true;
                lookUp2.Columns["ADI"].Visible = true;

                // The size list also comes from the SCM client, but its name column is NAME rather
                // than ADI, so the visible-column names differ from the colour lookup.
                lookUp3 = new RepositoryItemLookUpEdit();
                szArray = kullanici.Servisler.getScmClient().getSizeList();
                lookUp3.DataSource = szArray;
                lookUp3.DisplayMember = "CODE";
                lookUp3.ValueMember = "ID";
                lookUp3.PopulateColumns();
                for (int g = 0; g < lookUp3.Columns.Count; g++)
                    lookUp3.Columns[g].Visible = false;
                lookUp3.Columns["CODE"].Visible = true;
                lookUp3.Columns["NAME"].Visible = true;

                // The fourth slot holds the "DROPP" enum group under BR, so the store list moves
                // to lookUp5.
                lookUp4 = new RepositoryItemLookUpEdit();
                drArray = kullanici.Servisler.getDagitimClient().getEnumDetail("DROPP");
                lookUp4.DataSource = drArray;
                lookUp4.DisplayMember = "VALUE_DISPLAY";
                lookUp4.ValueMember = "VALUE_ID";
                lookUp4.PopulateColumns();
                for (int h = 0; h < lookUp4.Columns.Count; h++)
                    lookUp4.Columns[h].Visible = false;
                lookUp4.Columns["CODE"].Visible = true;
                lookUp4.Columns["VALUE_DISPLAY"].Visible = true;

                // Under BR the store list fills lookUp5, the one slot no other project assigns.
                lookUp5 = new RepositoryItemLookUpEdit();
                stArray = kullanici.Servisler.getGenelClient().getStoreList();
                lookUp5.DataSource = stArray;
                lookUp5.DisplayMember = "SUBE_ADI";
                lookUp5.ValueMember = "ID";
                lookUp5.PopulateColumns();
                for (int k = 0; k < lookUp5.Columns.Count; k++)
                    lookUp5.Columns[k].Visible = false;
                lookUp5.Columns["CODE"].Visible = true;
                lookUp5.Columns["SUBE_ADI"].Visible = true;

            }
            // EREN loads the same four sources in the same slots as RENRIREX: KAYNAK, GENDER,
            // MAINGROUP and the store list.
            if (prj == "EREN")
            {
                lookUp1 = new RepositoryItemLookUpEdit();
                knArray = kullanici.Servisler.getDagitimClient().getEnumDetail("KAYNAK");
                lookUp1.DataSource = knArray;
                lookUp1.DisplayMember = "VALUE_DISPLAY";
                lookUp1.ValueMember = "VALUE_ID";
                lookUp1.PopulateColumns();
                for (int e = 0; e < lookUp1.Columns.Count; e++)
                    lookUp1.Columns[e].Visible = false;
                lookUp1.Columns["CODE"].Visible = true;
                lookUp1.Columns["VALUE_DISPLAY"].Visible = true;

                lookUp2 = new RepositoryItemLookUpEdit();
                cnArray = kullanici.Servisler.getDagitimClient().getEnumDetail("GENDER");
                lookUp2.DataSource = cnArray;
                lookUp2.DisplayMember = "VALUE_DISPLAY";
                lookUp2.ValueMember = "VALUE_ID";
                lookUp2.PopulateColumns();
                for (int f = 0; f < lookUp2.Columns.Count; f++)
                    lookUp2.Columns[f].Visible = false;
                lookUp2.Columns["CODE"].Visible = true;
                lookUp2.Columns["VALUE_DISPLAY"].Visible = true;

                lookUp3 = new RepositoryItemLookUpEdit();
                mgArray = kullanici.Servisler.getDagitimClient().getEnumDetail("MAINGROUP");
                lookUp3.DataSource = mgArray;
                lookUp3.DisplayMember = "VALUE_DISPLAY";
                lookUp3.ValueMember = "VALUE_ID";
                lookUp3.PopulateColumns();
                for (int g = 0; g < lookUp3.Columns.Count; g++)
                    lookUp3.Columns[g].Visible = false;
                lookUp3.Columns["CODE"].Visible = true;
                lookUp3.Columns["VALUE_DISPLAY"].Visible = true;

                lookUp4 = new RepositoryItemLookUpEdit();
                stArray = kullanici.Servisler.getGenelClient().getStoreList();
                lookUp4.DataSource = stArray;
                lookUp4.DisplayMember = "SUBE_ADI";
                lookUp4.ValueMember = "ID";
                lookUp4.PopulateColumns();
                for (int h = 0; h < lookUp4.Columns.Count; h++)
                    lookUp4.Columns[h].Visible = false;
                lookUp4.Columns["CODE"].Visible = true;
                lookUp4.Columns["SUBE_ADI"].Visible = true;
            }
        }
        /// <summary>
        /// Reloads all limits from the service; on failure the message is shown and the grid is
        /// still reconfigured against whatever the binding source holds.
        /// </summary>
        public void fillBinding()
        {
            // Only the service call is guarded; a failure leaves the binding source holding its
            // previous data source.
            try
            {
                // The array from the service replaces the whole data source in one step, and the
                // grid reads its rows from the new array.
                bs.DataSource = kullanici.Servisler.getDagitimClient().getMinMaxLimitList();
            }
            catch (Exception exc)
            {
                // The exception text is shown as is, under a fixed title, with an OK button only.
                MessageBox.Show(exc.Message, "HATA", MessageBoxButtons.OK);
            }
            // If the first load fails, the grid may have none of the named columns;
            // gridColSettings then throws on the first one and shows its own error message.
            gridColSettings();
        }
        /// <summary>
        /// Removes the current record after a Yes/No confirmation and reloads the list on success.
        /// </summary>
        public void delete()
        {
            // item is cleared first, so after the early return below no earlier record is left in
            // it.
            item = null;

            // With no current row the method returns before asking, so deleting from an empty list
            // does nothing.
            if (bs.Position == -1) return;
            else item = (MINMAX_LIMIT_S)bs.Current;

            // The prompt shows the record's ID; only the Yes answer goes on, and No or closing the
            // box returns without a service call.
            DialogResult res = MessageBox.Show("'" + item.ID.ToString() + " kaydını silmek istediğinizden emin misiniz ?", "Sil", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res != DialogResult.Yes) return;
            // A failed delete shows the error and skips the reload, so the grid keeps showing the
            // record.
            try
            {
                kullanici.Servisler.getDagitimClient().deleteMinMaxLimit(item);
                // The list is reloaded after a successful delete so the grid no longer shows the
                // removed record.
                fillBinding();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "HATA !", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Opens the edit form bound to a new empty record; saving happens in the FormClosing
        /// handler, not here.
        /// </summary>
        public void insert()
        {
            // Mode is set before the form is created because the form takes it in its constructor
            // and vGridColSettings reads it.
            Mode = Islem.INSERT;
            frm = new FrmEditInsertForm(Mode, getFormCaption());
            // The new record is not added to bs; it reaches the grid only through the service
            // insert and the reload in the FormClosing handler.
            item = new MINMAX_LIMIT_S();
            frm.bindingSource1.DataSource = item;
            // Each call creates a new form, so the handlers attach once per form and do not stack.
            frm.FormClosing += frm_FormClosing;
            frm.Shown += frm_Shown;
            // This first setup call may find no rows yet; the Shown handler repeats it.
            vGridColSettings(frm.vGridControl1);
            // ShowDialog blocks, so by the time insert returns, the FormClosing handler has
            // already saved and reloaded.
            frm.ShowDialog();
        }
        /// <summary>
        /// Edits the grid's current record in the same form as insert; bs.Current is cast directly,
        /// so a focused record is expected.
        /// </summary>
        public void updateButton()
        {
            // In EDIT mode vGridColSettings skips all row setup, so the edit form shows its rows
            // without lookups or captions.
            Mode = Islem.EDIT;
            frm = new FrmEditInsertForm(Mode, getFormCaption());
            // The grid's current record itself is bound to the form, so edits change the shown
            // object even if the service update later fails.
            item = (MINMAX_LIMIT_S)bs.Current;
            frm.bindingSource1.DataSource = item;
            frm.FormClosing += frm_FormClosing;
            frm.Shown += frm_Shown;
            vGridColSettings(frm.vGridControl1);
            frm.ShowDialog();
        }
        public void updateGrid()
        {
            // Sends the focused grid row to the service after an in-grid edit, but only when it
            // differs from the server copy.
            Mode = Islem.EDIT;
            // The focused row's data-source index is used to pick the matching record from a fresh
            // server list, so the local list and the server list must hold records in the same
            // order; a different order or length pairs the wrong records or throws on the index.
            int index = gv.GetFocusedDataSourceRowIndex();
            // A fresh list is fetched from the server so the edited grid row can be compared
            // against the stored values before an update is sent.
            mmArray = kullanici.Servisler.getDagitimClient().getMinMaxLimitList();
            // The current record of bs is the grid's own object, so it already holds the values
            // typed into the grid.
            item = (MINMAX_LIMIT_S)bs.Current;

            // Only the comparison and the update are guarded here; a failure in reading the
            // focused index or fetching the list above goes to the caller.
            try
            {
                // Every public property of the record takes part in the comparison; adding a
                // property to the type widens the change test with no edit here.
                System.Reflection.PropertyInfo[] pi = item.GetType().GetProperties();
                // Starts false and turns true at the first property that differs.
                bool changed = false;

                // The loop breaks at the first difference, so later properties are not read once a
                // change is found.
                foreach (System.Reflection.PropertyInfo pif in pi)
                {
                    // Values are compared with != on object, which tests reference identity; boxed
                    // value-type properties are separate boxes per GetValue call, so any non-null
                    // value-type property on either side makes the record count as changed and the
                    // update is sent.
                    if (item.GetType().GetProperty(pif.Name).GetValue(item, null) != null || mmArray[index].GetType().GetProperty(pif.Name).GetValue(mmArray[index], null) != null)
                    {
                        // This inner test runs only when at least one side is non-null, so a
                        // property null on both sides is never counted as changed.
                        if (item.GetType().GetProperty(pif.Name).GetValue(item, null) != mmArray[index].GetType().GetProperty(pif.Name).GetValue(mmArray[index], null))
                        {
                            changed = true;
                            break;
                        }
                    }
                }
                // The update is sent only when at least one property differs, so a grid edit that
                // leaves all values equal makes no service call.
                if (changed) kullanici.Servisler.getDagitimClient().updateMinMaxLimit(item);
            }
            catch (Exception exc)
            {
                // Any failure in reflection or in the update is shown as a bare message box with
                // no title.
                MessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// Runs once the modal form is on screen, after data binding has created its rows.
        /// </summary>
        private void frm_Shown(object sender, EventArgs e)
        {
            // frm is assigned from the sender so the setup targets the form that raised the event.
            frm = sender as FrmEditInsertForm;
            // Row settings are applied again once the form is shown, because rows created by
            // binding may not exist yet when the form is built.
            vGridColSettings(frm.vGridControl1);
        }

        /// <summary>
        /// Saves the record from the form that is closing, then reloads the list.
        /// </summary>
        private void frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The form's own secim and islem fields, not this class's Mode, decide what happens on
            // close.
            frm = sender as FrmEditInsertForm;
            // A cancelled form saves nothing and skips the reload.
            if (frm.secim == ClientRepository.Secim.IPTAL) return;

            // This is the same object that insert or updateButton bound, now holding the values
            // typed into the form.
            item = (MINMAX_LIMIT_S)frm.bindingSource1.Current;
            try
            {
                // islem holds the mode the form was created with; any other value sends nothing,
                // but the list is still reloaded.
                if (frm.islem == Islem.INSERT)
                {
                    kullanici.Servisler.getDagitimClient().insertMinMaxLimit(item);
                }
                else if (frm.islem == Islem.EDIT)
                {
                    kullanici.Servisler.getDagitimClient().updateMinMaxLimit(item);
                }
            }
            catch (Exception exc)
            {
                // e.Cancel is never set, so the form closes even when the save fails.
                MessageBox.Show(exc.Message, "HATA !", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The list is reloaded after any confirmed close, including a failed save, so the grid
            // shows the stored state.
            fillBinding();
        }

        /// <summary>
        /// Has the same effect as fillBinding, including the column setup.
        /// </summary>
        public void refresh()
        {
            fillBinding();
        }

        /// <summary>
        /// Sets the order, width, caption and visibility of the grid columns for the current
        /// project. Every column shown here is made read-only for in-grid editing.
        /// </summary>
        public void gridColSettings()
        {
            try
            {
                // Each project block names its own set of columns; a project whose record lacks a
                // named column raises here and the whole setup stops at that column.
                if (prj == "BR")
                {
                    // For BR the visible order is store code, store name, attributes 1 to 4,
                    // product code and minimum, at indexes 0 to 7.
                    gv.Columns["STORE_CODE"].VisibleIndex = 0;
                    gv.Columns["STORE_CODE"].Width = 150;
                    gv.Columns["STORE_CODE"].OptionsColumn.AllowEdit = false;
                    gv.Columns["STORE_CODE"].Caption = "MAĞAZA KODU";

                    gv.Columns["STORE"].VisibleIndex = 1;
                    gv.Columns["STORE"].Width = 150;
                    gv.Columns["STORE"].OptionsColumn.AllowEdit = false;
                    gv.Columns["STORE"].Caption = "MAĞAZA ADI";

                    gv.Columns["MATERIAL_ATTRIBUTE1"].VisibleIndex = 2;
                    gv.Columns["MATERIAL_ATTRIBUTE1"].Width = 150;
                    gv.Columns["MATERIAL_ATTRIBUTE1"].OptionsColumn.AllowEdit = false;
                    gv.Columns["MATERIAL_ATTRIBUTE1"].Caption = "BENZERLİK";

                    gv.Columns["MATERIAL_ATTRIBUTE2"].VisibleIndex = 3;
                    gv.Columns["MATERIAL_ATTRIBUTE2"].Width = 150;
                    gv.Columns["MATERIAL_ATTRIBUTE2"].OptionsColumn.AllowEdit = false;
                    gv.Columns["MATERIAL_ATTRIBUTE2"].Caption = "RENK";

                    gv.Columns["MATERIAL_ATTRIBUTE3"].VisibleIndex = 4;
                    gv.Columns["MATERIAL_ATTRIBUTE3"].Width = 150;
                    gv.Columns["MATERIAL_ATTRIBUTE3"].OptionsColumn.AllowEdit = false;
                    gv.Columns["MATERIAL_ATTRIBUTE3"].Caption = "BEDEN";

                    gv.Columns["MATERIAL_ATTRIBUTE4"].VisibleIndex = 5;
                    gv.Columns["MATERIAL_ATTRIBUTE4"].Width = 150;
                    gv.Columns["MATERIAL_ATTRIBUTE4"].OptionsColumn.AllowEdit = false;
                    gv.Columns["MATERIAL_ATTRIBUTE4"].Caption = "KAVALA";

                    gv.Columns["PRODUCT_CODE"].VisibleIndex = 6;
                    gv.Columns["PRODUCT_CODE"].Width = 150;
                    gv.Columns["PRODUCT_CODE"].OptionsColumn.AllowEdit = false;
                    gv.Columns["PRODUCT_CODE"].Caption = "ITEM";

                    gv.Columns["MIN_QTY"].VisibleIndex = 7;
                    gv.Columns["MIN_QTY"].Width = 100;
                    gv.Columns["MIN_QTY"].OptionsColumn.AllowEdit = false;
                    gv.Columns["MIN_QTY"].Caption = "MIN ADET";

                    // BR hides the maximum quantity, so its grid has no MAX column, like its
                    // export layout.
                    gv.Columns["MAX_QTY"].Visible = false;
                    gv.Columns["ID"].Visible = false;
                    gv.Columns["STORE_ID"].Visible = false;
                    gv.Columns["MATERIAL_ATTRIBUTE1_ID"].Visible = false;
                    gv.Columns["MATERIAL_ATTRIBUTE2_ID"].Visible = false;
                    gv.Columns["MATERIAL_ATTRIBUTE3_ID"].Visible = false;
                    gv.Columns["MATERIAL_ATTRIBUTE4_ID"].Visible = false;
                    gv.Columns["MATERIAL_ATTRIBUTE5_ID"].Visible = false;
                    gv.Columns["SEASON_ID"].Visible = false;
                    gv.Columns["COMPANY_ID"].Visible = false;
                    gv.Columns["SEASON"].Visible = false;
                    gv.Columns["COMPANY"].Visible = false;
                    gv.Columns["OPTION"].Visible = false;
                    gv.Columns["SIZE"].Visible = false;

                }
                if (prj == "RENRIREX")
                {
                    // RENRIREX shows store code and name, attributes 1 to 3, the barcode column,
                    // product code, minimum and maximum, at indexes 0 to 8.
                    gv.Columns["STORE_CODE"].VisibleIndex = 0;
                    gv.Columns["STORE_CODE"].Width = 150;
                    gv.Columns["STORE_CODE"].OptionsColumn.AllowEdit = false;
                    gv.Columns["STORE_CODE"].Caption = "MAĞAZA KODU";

                    gv.Columns["STORE"].VisibleIndex = 1;
                    gv.Columns["STORE"].Width = 150;
                    gv.Columns["STORE"].OptionsColumn.AllowEdit = false;
                    gv.Columns["STORE"].Caption = "MAĞAZA ADI";

                    gv.Columns["MATERIAL_ATTRIBUTE1"].VisibleIndex = 2;
                    gv.Columns["MATERIAL_ATTRIBUTE1"].Width = 150;
                    gv.Columns["MATERIAL_ATTRIBUTE1"].OptionsColumn.AllowEdit = false;
                    gv.Columns["MATERIAL_ATTRIBUTE1"].Caption = "KAYNAK";

                    gv.Columns["MATERIAL_ATTRIBUTE2"].VisibleIndex = 3;
                    gv.Columns["MATERIAL_ATTRIBUTE2"].Width = 150;
                    gv.Columns["MATERIAL_ATTRIBUTE2"].OptionsColumn.AllowEdit = false;
                    gv.Columns["MATERIAL_ATTRIBUTE2"].Caption = "CİNSİYET";

                    gv.Columns["MATERIAL_ATTRIBUTE3"].VisibleIndex = 4;
                    gv.Columns["MATERIAL_ATTRIBUTE3"].Width = 150;
                    gv.Columns["MATERIAL_ATTRIBUTE3"].OptionsColumn.AllowEdit = false;
                    gv.Columns["MATERIAL_ATTRIBUTE3"].Caption = "MAL GRUBU";

                    // For RENRIREX the ID column of attribute 4 is shown directly as the barcode,
                    // with no lookup.
                    gv.Columns["MATERIAL_ATTRIBUTE4_ID"].VisibleIndex = 5;
                    gv.Columns["MATERIAL_ATTRIBUTE4_ID"].Width = 150;
                    gv.Columns["MATERIAL_ATTRIBUTE4_ID"].OptionsColumn.AllowEdit = false;
                    gv.Columns["MATERIAL_ATTRIBUTE4_ID"].Caption = "BARKOD";

                    gv.Columns["PRODUCT_CODE"].VisibleIndex = 6;
                    gv.Columns["PRODUCT_CODE"].Width = 150;
                    gv.Columns["PRODUCT_CODE"].OptionsColumn.AllowEdit = false;
                    gv.Columns["PRODUCT_CODE"].Caption = "MATNR";

                    gv.Columns["MIN_QTY"].VisibleIndex = 7;
                    gv.Columns["MIN_QTY"].Width = 100;
                    gv.Columns["MIN_QTY"].OptionsColumn.AllowEdit = false;
                    gv.Columns["MIN_QTY"].Caption = "MIN ADET";

                    gv.Columns["MAX_QTY"].VisibleIndex = 8;
                    gv.Columns["MAX_QTY"].Width = 100;
                    gv.Columns["MAX_QTY"].OptionsColumn.AllowEdit = false;
                    gv.Columns["MAX_QTY"].Caption = "MAX ADET";

                    // Columns not named in this block, such as MATERIAL_ATTRIBUTE4 and
                    // MATERIAL_ATTRIBUTE5_ID, keep whatever visibility the grid gave them.
                    gv.Columns["ID"].Visible = false;
                    gv.Columns["STORE_ID"].Visible = false;
                    gv.Columns["MATERIAL_ATTRIBUTE1_ID"].Visible = false;
                    gv.Columns["MATERIAL_ATTRIBUTE2_ID"].Visible = false;
                    gv.Columns["MATERIAL_ATTRIBUTE3_ID"].Visible = false;
                    gv.Columns["SEASON_ID"].Visible = false;
                    gv.Columns["COMPANY_ID"].Visible = false;
                    gv.Columns["SEASON"].Visible = false;
                    gv.Columns["COMPANY"].Visible = false;
                    gv.Columns["OPTION"].Visible = false;
                    gv.Columns["SIZE"].Visible = false;

                }
                if (prj == "EREN")
                {
                    // EREN starts with company and season, followed by store, attributes 1 to 3,
                    // option, size, minimum and maximum, at indexes 0 to 10.
                    gv.Columns["COMPANY"].VisibleIndex = 0;
                    gv.Columns["COMPANY"].Width = 150;
                    gv.Columns["COMPANY"].OptionsColumn.AllowEdit = false;
                    gv.Columns["COMPANY"].Caption = "MARKA";

                    gv.Columns["SEASON"].VisibleIndex = 1;
                    gv.Columns["SEASON"].Width = 150;
                    gv.Columns["SEASON"].OptionsColumn.AllowEdit = false;
                    gv.Columns["SEASON"].Caption = "SEZON";

                    gv.Columns["STORE_CODE"].VisibleIndex = 2;
                    gv.Columns["STORE_CODE"].Width = 150;
                    gv.Columns["STORE_CODE"].OptionsColumn.AllowEdit = false;
                    gv.Columns["STORE_CODE"].Caption = "MAĞAZA KODU";

                    gv.Columns["STORE"].VisibleIndex = 3;
                    gv.Columns["STORE"].Width = 150;
                    gv.Columns["STORE"].OptionsColumn.AllowEdit = false;
                    gv.Columns["STORE"].Caption = "MAĞAZA ADI";

                    gv.Columns["MATERIAL_ATTRIBUTE1"].VisibleIndex = 4;
                    gv.Columns["MATERIAL_ATTRIBUTE1"].Width = 150;
                    gv.Columns["MATERIAL_ATTRIBUTE1"].OptionsColumn.AllowEdit = false;
                    gv.Columns["MATERIAL_ATTRIBUTE1"].Caption = "GRUP";

                    gv.Columns["MATERIAL_ATTRIBUTE2"].VisibleIndex = 5;
                    gv.Columns["MATERIAL_ATTRIBUTE2"].Width = 150;
                    gv.Columns["MATERIAL_ATTRIBUTE2"].OptionsColumn.AllowEdit = false;
                    gv.Columns["MATERIAL_ATTRIBUTE2"].Caption = "CİNSİYET";

                    gv.Columns["MATERIAL_ATTRIBUTE3"].VisibleIndex = 6;
                    gv.Columns["MATERIAL_ATTRIBUTE3"].Width = 150;
                    gv.Columns["MATERIAL_ATTRIBUTE3"].OptionsColumn.AllowEdit = false;
                    gv.Columns["MATERIAL_ATTRIBUTE3"].Caption = "SEGMENT";

                    gv.Columns["OPTION"].VisibleIndex = 7;
                    gv.Columns["OPTION"].Width = 150;
                    gv.Columns["OPTION"].OptionsColumn.AllowEdit = false;
                    gv.Columns["OPTION"].Caption = "OPTION";

                    gv.Columns["SIZE"].VisibleIndex = 8;
                    gv.Columns["SIZE"].Width = 100;
                    gv.Columns["SIZE"].OptionsColumn.AllowEdit = false;
                    gv.Columns["SIZE"].Caption = "BEDEN";

                    gv.Columns["MIN_QTY"].VisibleIndex = 9;
                    gv.Columns["MIN_QTY"].Width = 100;
                    gv.Columns["MIN_QTY"].OptionsColumn.AllowEdit = false;
                    gv.Columns["MIN_QTY"].Caption = "MIN ADET";

                    gv.Columns["MAX_QTY"].VisibleIndex = 10;
                    gv.Columns["MAX_QTY"].Width = 100;
                    gv.Columns["MAX_QTY"].OptionsColumn.AllowEdit = false;
                    gv.Columns["MAX_QTY"].Caption = "MAX ADET";

                    // OPTION and SIZE are shown under EREN, so only the id columns are hidden
                    // here.
                    gv.Columns["ID"].Visible = false;
                    gv.Columns["STORE_ID"].Visible = false;
                    gv.Columns["MATERIAL_ATTRIBUTE1_ID"].Visible = false;
                    gv.Columns["MATERIAL_ATTRIBUTE2_ID"].Visible = false;
                    gv.Columns["MATERIAL_ATTRIBUTE3_ID"].Visible = false;
                    gv.Columns["MATERIAL_ATTRIBUTE4_ID"].Visible = false;
                    gv.Columns["SEASON_ID"].Visible = false;
                    gv.Columns["COMPANY_ID"].Visible = false;
                }
            }
            catch (Exception exc)
            {
                // The exception text is appended right after the fixed prefix, with no separator
                // between them.
                MessageBox.Show("Alan tanımları hatalı" + exc.Message);
            }
        }
        /// <summary>
        /// Empty; this handler has nothing to release when the screen closes.
        /// </summary>
        public void destroy()
        {

        }
        /// <summary>
        /// Used as the edit form title by both insert and updateButton.
        /// </summary>
        public string getFormCaption()
        {
            return " MIN MAX TANIM";
        }
        /// <summary>
        /// Sets up the edit form's rows. insert and updateButton call it before ShowDialog, and the
        /// Shown handler calls it again.
        /// </summary>
        public void vGridColSettings(VGridControl grid)
        {
            // Lookups and row setup run only for new records or when no mode is set; editing an
            // existing record keeps the form's default rows.
            if (Mode == Islem.NONE || Mode == Islem.INSERT)
            {
                // With no rows yet bound, nothing is set up; the Shown handler runs this again
                // once rows exist.
                if (grid.Rows.Count != 0)
                {
                    // The lookups are fetched from the service each time the form is set up, so
                    // every insert makes several service calls.
                    fillLookUps();
                    // Row setup below exists only for RENRIREX; for the other projects only the
                    // width is set.
                    if (prj == "RENRIREX")
                    {
                        // The store row edits STORE_ID through lookUp4, so picking a store writes
                        // its ID into the record.
                        grid.Rows["rowSTORE_ID"].Properties.ReadOnly = false;
                        // The Index values 0 to 6 put store, the three attributes, barcode,
                        // minimum and maximum at the top in that order.
                        grid.Rows["rowSTORE_ID"].Index = 0;
                        grid.Rows["rowSTORE_ID"].Properties.RowEdit = lookUp4;
                        grid.Rows["rowSTORE_ID"].Properties.Caption = "MAĞAZA";

                        grid.Rows["rowMATERIAL_ATTRIBUTE1_ID"].Properties.ReadOnly = false;
                        grid.Rows["rowMATERIAL_ATTRIBUTE1_ID"].Index = 1;
                        grid.Rows["rowMATERIAL_ATTRIBUTE1_ID"].Properties.RowEdit = lookUp1;
                        grid.Rows["rowMATERIAL_ATTRIBUTE1_ID"].Properties.Caption = "KAYNAK";

                        grid.Rows["rowMATERIAL_ATTRIBUTE2_ID"].Properties.ReadOnly = false;
                        grid.Rows["rowMATERIAL_ATTRIBUTE2_ID"].Index = 2;
                        grid.Rows["rowMATERIAL_ATTRIBUTE2_ID"].Properties.RowEdit = lookUp2;
                        grid.Rows["rowMATERIAL_ATTRIBUTE2_ID"].Properties.Caption = "CİNSİYET";

                        grid.Rows["rowMATERIAL_ATTRIBUTE3_ID"].Properties.ReadOnly = false;
                        grid.Rows["rowMATERIAL_ATTRIBUTE3_ID"].Index = 3;
                        grid.Rows["rowMATERIAL_ATTRIBUTE3_ID"].Properties.RowEdit = lookUp3;
                        grid.Rows["rowMATERIAL_ATTRIBUTE3_ID"].Properties.Caption = "MAL GRUBU";

                        // The barcode row has no RowEdit, so the user types the value directly, to
                        // match the barcode column in the grid.
                        grid.Rows["rowMATERIAL_ATTRIBUTE4_ID"].Properties.ReadOnly = false;
                        grid.Rows["rowMATERIAL_ATTRIBUTE4_ID"].Index = 4;
                        grid.Rows["rowMATERIAL_ATTRIBUTE4_ID"].Properties.Caption = "BARKOD";

                        grid.Rows["rowMIN_QTY"].Properties.ReadOnly = false;
                        grid.Rows["rowMIN_QTY"].Index = 5;
                        grid.Rows["rowMIN_QTY"].Properties.Caption = "MIN ADET";

                        grid.Rows["rowMAX_QTY"].Properties.ReadOnly = false;
                        grid.Rows["rowMAX_QTY"].Index = 6;
                        grid.Rows["rowMAX_QTY"].Properties.Caption = "MAX ADET";

                        // The name and code rows are hidden because the lookups above already show
                        // the names next to the stored IDs.
                        grid.Rows["rowID"].Visible = false;
                        grid.Rows["rowMATERIAL_ATTRIBUTE1"].Visible = false;
                        grid.Rows["rowMATERIAL_ATTRIBUTE2"].Visible = false;
                        grid.Rows["rowMATERIAL_ATTRIBUTE3"].Visible = false;
                        grid.Rows["rowSTORE"].Visible = false;
                        grid.Rows["rowSTORE_CODE"].Visible = false;
                    }
                    // The width is set whenever rows exist and the mode allows setup, for any
                    // project.
                    grid.Width = 400;
                }
            }
        }
        /// <summary>
        /// Empty; the insert and delete buttons keep their default state for this screen.
        /// </summary>
        public void setMenuItems(BarButtonItem bInsert, BarButtonItem bDelete)
        {

        }
        /// <summary>
        /// Sends the first worksheet of a chosen workbook to the service and shows the result
        /// lines; a cancelled file dialog does nothing.
        /// </summary>
        public void import()
        {
            OpenFileDialog theDialog = new OpenFileDialog();
            DialogResult r = theDialog.ShowDialog();
            if (r == DialogResult.OK)
            {
                // The wait form is shown only when none is already open, and closed at the end
                // only if it is visible, so an outer caller's wait form is not replaced.
                if (SplashScreenManager.Default == null)
                    SplashScreenManager.ShowForm(typeof(WaitForm2), true, true);

                // Excel is started before the try, and the finally below quits it whether the
                // import succeeds or fails.
                Microsoft.Office.Interop.Excel.Application oXL = new Microsoft.Office.Interop.Excel.Application();

                Microsoft.Office.Interop.Excel.Workbooks oBooks = oXL.Workbooks;
                Microsoft.Office.Interop.Excel.Range oRng = null;
                Microsoft.Office.Interop.Excel.Workbook oBook = null;
                Microsoft.Office.Interop.Excel.Worksheet oSheet = null;
                try
                {
                    // Excel runs hidden with alerts off so opening the file cannot stop on a
                    // dialog while the wait form is up.
                    oXL.Visible = false;
                    oXL.ScreenUpdating = false;
                    oXL.DisplayAlerts = false;
                    oBook = oBooks.Open(theDialog.FileName, Missing.Value, Missing.Value,
                Missing.Value, Missing.Value, Missing.Value,
                Missing.Value, Missing.Value, Missing.Value,
                Missing.Value, Missing.Value, Missing.Value,
                Missing.Value, Missing.Value, Missing.Value);

                    // Only the first worksheet, counted from 1, is read; any other sheets in the
                    // workbook are ignored.
                    oSheet = oBook.Worksheets[1] as Microsoft.Office.Interop.Excel.Worksheet;
                    oRng = oSheet.Range["A1", Missing.Value];
                    // From A1 the range runs to the last filled cell in row 1, then down from that
                    // cell; the block therefore spans the header row's width and the depth of the
                    // last header column. An empty cell in row 1 or in that last column cuts the
                    // block short.
                    oRng = oRng.get_End(Microsoft.Office.Interop.Excel.XlDirection.xlToRight);
                    oRng = oRng.get_End(Microsoft.Office.Interop.Excel.XlDirection.xlDown);

                    // Passing false, false gives a relative address without dollar signs. For
                    // example, a header in A1:H1 with column H filled down to row 25 gives "H25",
                    // which is used with A1 below.
                    string rangeAddress = oRng.get_Address(false, false, XlReferenceStyle.xlA1, Type.Missing, Type.Missing);
                    // The read range is rebuilt as A1 to the found corner so Value2 returns one
                    // two-dimensional array for the whole block.
                    oRng = oSheet.Range["A1", rangeAddress];

                    // Value2 gives a 1-based object[,] for a multi-cell range; it is turned into a
                    // jagged array before being passed to the service.
                    var values = (object[,])oRng.Value2;

                    // In the example above, Value2 is an object[1..25, 1..8]; the helper turns it
                    // into rows of cells, and the header row is sent along with the data rows.
                    Funcs fn = new Funcs();
                    var jagged = fn.ToJaggedArray<object>(values);

                    // The service returns one message line per result, shown to the user in the
                    // import window before the list is reloaded.
                    string[] result = kullanici.Servisler.getDagitimClient().importMinMaxLimit(jagged);
                    frmI = new FrmImport();
                    frmI.memoHata.Lines = result;
                    frmI.ShowDialog();
                    // The list is reloaded and the grid redrawn only after the result window is
                    // closed.
                    fillBinding();
                    gv.RefreshData();
                }
                finally
                {
                    // Dropping the range reference before the release calls lets it be collected
                    // with the other COM wrappers.
                    oRng = null;
                    // The workbook is closed only when it was opened; Excel is quit either way, so
                    // a failed open does not leave the hidden Excel process running.
                    if (oBook != null && oXL != null)
                    {
                        oBook.Close(Type.Missing, Type.Missing, Type.Missing);
                        // The sheet and workbook wrappers are released after Close so the hidden
                        // Excel process can end on Quit.
                        Marshal.ReleaseComObject(oSheet);
                        Marshal.ReleaseComObject(oBook);
                    }
                    oXL.Quit();
                    oXL = null;

                    // The checks allow the wait form to be already gone, either because none was
                    // shown here or because something else closed it.
                    if (SplashScreenManager.Default != null)
                        if (SplashScreenManager.Default.IsSplashFormVisible)
                            SplashScreenManager.CloseForm();
                }
            }
        }
        /// <summary>
        /// Writes the list bound to the grid into a new workbook, using a layout chosen by project.
        /// Excel and the workbook are created before the try, so a failure there goes to the
        /// caller.
        /// </summary>
        public void export()
        {
            if (SplashScreenManager.Default == null)
                SplashScreenManager.ShowForm(typeof(WaitForm2), true, true);

            Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();
            Workbook excelWorkBook = excelApp.Workbooks.Add(Type.Missing);
            Worksheet excelWorkSheet = null;

            try
            {
                // Only the three known project codes have a layout; any other code writes nothing,
                // and the finally closes the empty workbook unsaved.
                if (prj == "RENRIREX")
                {
                    excelWorkSheet = excelWorkBook.ActiveSheet;
                    excelWorkSheet.Name = "Min Max Limit";

                    // Excel cells are 1-based; rowIndex moves down one row per record and colIndex
                    // is reset to 1 after each row.
                    int rowIndex = 1;
                    int colIndex = 1;

                    // Text columns are set to "@" before writing so codes with leading zeros stay
                    // as typed; the quantity columns use "##0" as whole numbers.
                    excelWorkSheet.Columns[1].NumberFormat = "@";
                    excelWorkSheet.Columns[2].NumberFormat = "@";
                    excelWorkSheet.Columns[3].NumberFormat = "@";
                    excelWorkSheet.Columns[4].NumberFormat = "@";
                    excelWorkSheet.Columns[5].NumberFormat = "@";
                    excelWorkSheet.Columns[6].NumberFormat = "@";
                    excelWorkSheet.Columns[7].NumberFormat = "##0";
                    excelWorkSheet.Columns[8].NumberFormat = "##0";

                    // Export writes whatever list is bound to the grid, not a fresh server read;
                    // the cast requires the binding source to hold a MINMAX_LIMIT_S array.
                    MINMAX_LIMIT_S[] exArray = (MINMAX_LIMIT_S[])bs.DataSource;

                    // For example, three records produce the header in row 1 and data in rows 2 to
                    // 4, since rowIndex is 2 when the first record is written.
                    for (int i = 0; i < exArray.Length; i++)
                    {
                        // The header row is written only on the first pass, so an empty list
                        // produces a sheet with no header at all.
                        if (rowIndex == 1)
                        {
                            // The header switch and the data switch below must keep the same
                            // order, because both write by column position.
                            for (int j = 0; j < 8; j++)
                            {
                                switch (j)
                                {
                                    case 0:
                                        excelWorkSheet.Cells[rowIndex, colIndex] = "MAGAZA KODU";
                                        break;
                                    case 1:
                                        excelWorkSheet.Cells[rowIndex, colIndex] = "MAGAZA ADI";
                                        break;
                                    case 2:
                                        excelWorkSheet.Cells[rowIndex, colIndex] = "KAYNAK";
                                        break;
                                    case 3:
                                        excelWorkSheet.Cells[rowIndex, colIndex] = "CİNSİYET";
                                        break;
                                    case 4:
                                        excelWorkSheet.Cells[rowIndex, colIndex] = "MAL GRUBU";
                                        break;
                                    case 5:
                                        excelWorkSheet.Cells[rowIndex, colIndex] = "MATNR";
                                        break;
                                    case 6:
                                        excelWorkSheet.Cells[rowIndex, colIndex] = "MIN";
                                        break;
                                    case 7:
                                        excelWorkSheet.Cells[rowIndex, colIndex] = "MAX";
                                        break;

                                }
                                colIndex++;
                            }
                            rowIndex++;
                            colIndex = 1;
                        }
                        // Data columns in order: store code, store name, attributes 1 to 3,
                        // product code, minimum and maximum, under the eight headers above.
                        for (int j = 0; j < 8; j++)
                        {
                            switch (j)
                            {
                                case 0:
                                    // Each field is written with ToString, so a null field on any
                                    // record throws and ends the export through the catch below.
                                    excelWorkSheet.Cells[rowIndex, colIndex] = exArray[i].STORE_CODE.ToString();
                                    break;
                                case 1:
                                    excelWorkSheet.Cells[rowIndex, colIndex] = exArray[i].STORE.ToString();
                                    break;
                                case 2:
                                    excelWorkSheet.Cells[rowIndex, colIndex] = exArray[i].MATERIAL_ATTRIBUTE1.ToString();
                                    break;
                                case 3:
                                    excelWorkSheet.Cells[rowIndex, colIndex] = exArray[i].MATERIAL_ATTRIBUTE2.ToString();
                                    break;
                                case 4:
                                    excelWorkSheet.Cells[rowIndex, colIndex] = exArray[i].MATERIAL_ATTRIBUTE3.ToString();
                                    break;
                                case 5:
                                    excelWorkSheet.Cells[rowIndex, colIndex] = exArray[i].PRODUCT_CODE.ToString();
                                    break;
                                case 6:
                                    excelWorkSheet.Cells[rowIndex, colIndex] = exArray[i].MIN_QTY.ToString();
                                    break;
                                case 7:
                                    excelWorkSheet.Cells[rowIndex, colIndex] = exArray[i].MAX_QTY.ToString();
                                    break;
                            }
                            colIndex++;
                        }
                        // Moves to the first column of the next row for the next record.
                        colIndex = 1;
                        rowIndex++;
                    }

                    // FilterIndex 2 preselects "All files", so a name typed without an extension
                    // is saved without one.
                    SaveFileDialog theDialog = new SaveFileDialog();
                    theDialog.Filter = "Excel files (*.xlsx)|*.xlsx|All files (*.*)|*.*";
                    theDialog.FilterIndex = 2;

                    // The wait form is closed before the save dialog so the dialog is not hidden
                    // behind it.
                    if (SplashScreenManager.Default != null)
                        if (SplashScreenManager.Default.IsSplashFormVisible)
                            SplashScreenManager.CloseForm();

                    // A cancelled save dialog writes no file and shows no message; the finally
                    // then closes the workbook unsaved.
                    if (theDialog.ShowDialog() == DialogResult.OK)
                    {
                        excelWorkBook.SaveAs(theDialog.FileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                        MessageBox.Show("Aktarım Başarılı.");
                    }

                }
                // BR writes the fourth attribute and the product code, and ends at the minimum,
                // with no MAX column.
                if (prj == "BR")
                {
                    excelWorkSheet = excelWorkBook.ActiveSheet;
                    excelWorkSheet.Name = "Min Max Limit";

                    int rowIndex = 1;
                    int colIndex = 1;

                    // For this project seven text columns precede the single quantity column; the
                    // layout has no MAX column, matching the hidden MAX_QTY grid column.
                    excelWorkSheet.Columns[1].NumberFormat = "@";
                    excelWorkSheet.Columns[2].NumberFormat = "@";
                    excelWorkSheet.Columns[3].NumberFormat = "@";
                    excelWorkSheet.Columns[4].NumberFormat = "@";
                    excelWorkSheet.Columns[5].NumberFormat = "@";
                    excelWorkSheet.Columns[6].NumberFormat = "@";
                    excelWorkSheet.Columns[7].NumberFormat = "@";
                    excelWorkSheet.Columns[8].NumberFormat = "##0";

                    MINMAX_LIMIT_S[] exArray = (MINMAX_LIMIT_S[])bs.DataSource;

                    // The loop writes the header on the first pass and then one row per record, in
                    // the same way as the RENRIREX block.
                    for (int i = 0; i < exArray.Length; i++)
                    {
                        if (rowIndex == 1)
                        {
                            for (int j = 0; j < 8; j++)
                            {
                                switch (j)
                                {
                                    case 0:
                                        excelWorkSheet.Cells[rowIndex, colIndex] = "MAGAZA KODU";
                                        break;
                                    case 1:
                                        excelWorkSheet.Cells[rowIndex, colIndex] = "MAGAZA ADI";
                                        break;
                                    case 2:
                                        excelWorkSheet.Cells[rowIndex, colIndex] = "BENZERLIK";
                                        break;
                                    case 3:
                                        excelWorkSheet.Cells[rowIndex, colIndex] = "RENK";
                                        break;
                                    case 4:
                                        excelWorkSheet.Cells[rowIndex, colIndex] = "BEDEN";
                                        break;
                                    case 5:
                                        excelWorkSheet.Cells[rowIndex, colIndex] = "KAVALA";
                                        break;
                                    case 6:
                                        excelWorkSheet.Cells[rowIndex, colIndex] = "ITEM";
                                        break;
                                    case 7:
                                        excelWorkSheet.Cells[rowIndex, colIndex] = "MIN";
                                        break;

                                }
                                colIndex++;
                            }
                            rowIndex++;
                            colIndex = 1;
                        }
                        for (int j = 0; j < 8; j++)
                        {
                            switch (j)
                            {
                                case 0:
                                    excelWorkSheet.Cells[rowIndex, colIndex] = exArray[i].STORE_CODE.ToString();
                                    break;
                                case 1:
                                    excelWorkSheet.Cells[rowIndex, colIndex] = exArray[i].STORE.ToString();
                                    break;
                                case 2:
                                    excelWorkSheet.Cells[rowIndex, colIndex] = exArray[i].MATERIAL_ATTRIBUTE1.ToString();
                                    break;
                                case 3:
                                    excelWorkSheet.Cells[rowIndex, colIndex] = exArray[i].MATERIAL_ATTRIBUTE2.ToString();
                                    break;
                                case 4:
                                    excelWorkSheet.Cells[rowIndex, colIndex] = exArray[i].MATERIAL_ATTRIBUTE3.ToString();
                                    break;
                                case 5:
                                    // Column 6 holds MATERIAL_ATTRIBUTE4, under the "KAVALA"
                                    // header, a column the other two layouts do not write.
                                    excelWorkSheet.Cells[rowIndex, colIndex] = exArray[i].MATERIAL_ATTRIBUTE4.ToString();
                                    break;
                                case 6:
                                    excelWorkSheet.Cells[rowIndex, colIndex] = exArray[i].PRODUCT_CODE.ToString();
                                    break;
                                case 7:
                                    excelWorkSheet.Cells[rowIndex, colIndex] = exArray[i].MIN_QTY.ToString();
                                    break;
                            }
                            colIndex++;
                        }
                        colIndex = 1;
                        rowIndex++;
                    }

                    SaveFileDialog theDialog = new SaveFileDialog();
                    theDialog.Filter = "Excel files (*.xlsx)|*.xlsx|All files (*.*)|*.*";
                    theDialog.FilterIndex = 2;

                    if (SplashScreenManager.Default != null)
                        if (SplashScreenManager.Default.IsSplashFormVisible)
                            SplashScreenManager.CloseForm();

                    if (theDialog.ShowDialog() == DialogResult.OK)
                    {
                        excelWorkBook.SaveAs(theDialog.FileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                        MessageBox.Show("Aktarım Başarılı.");
                    }
                }
                // The EREN sheet gets its own name and an eleven-column layout that starts with
                // company and season.
                if (prj == "EREN")
                {
                    excelWorkSheet = excelWorkBook.ActiveSheet;
                    excelWorkSheet.Name = "Min Max Liste";

                    int rowIndex = 1;
                    int colIndex = 1;

                    // This layout has eleven columns: nine text columns, then MIN and MAX in
                    // columns 10 and 11.
                    excelWorkSheet.Columns[1].NumberFormat = "@";
                    excelWorkSheet.Columns[2].NumberFormat = "@";
                    excelWorkSheet.Columns[3].NumberFormat = "@";
                    excelWorkSheet.Columns[4].NumberFormat = "@";
                    excelWorkSheet.Columns[5].NumberFormat = "@";
                    excelWorkSheet.Columns[6].NumberFormat = "@";
                    excelWorkSheet.Columns[7].NumberFormat = "@";
                    excelWorkSheet.Columns[8].NumberFormat = "@";
                    excelWorkSheet.Columns[9].NumberFormat = "@";
                    excelWorkSheet.Columns[10].NumberFormat = "##0";
                    excelWorkSheet.Columns[11].NumberFormat = "##0";

                    MINMAX_LIMIT_S[] exArray = (MINMAX_LIMIT_S[])bs.DataSource;

                    for (int i = 0; i < exArray.Length; i++)
                    {
                        if (rowIndex == 1)
                        {
                            // Both the header loop and the data loop run eleven times here, up
                            // from eight in the other layouts.
                            for (int j = 0; j < 11; j++)
                            {
                                switch (j)
                                {
                                    case 0:
                                        excelWorkSheet.Cells[rowIndex, colIndex] = "MARKA";
                                        break;
                                    case 1:
                                        excelWorkSheet.Cells[rowIndex, colIndex] = "SEZON";
                                        break;
                                    case 2:
                                        excelWorkSheet.Cells[rowIndex, colIndex] = "MAĞAZA KODU";
                                        break;
                                    case 3:
                                        excelWorkSheet.Cells[rowIndex, colIndex] = "MAĞAZA ADI";
                                        break;
                                    case 4:
                                        excelWorkSheet.Cells[rowIndex, colIndex] = "GRUP";
                                        break;
                                    case 5:
                                        excelWorkSheet.Cells[rowIndex, colIndex] = "CİNSİYET";
                                        break;
                                    case 6:
                                        excelWorkSheet.Cells[rowIndex, colIndex] = "SEGMENT";
                                        break;
                                    case 7:
                                        excelWorkSheet.Cells[rowIndex, colIndex] = "OPTION";
                                        break;
                                    case 8:
                                        excelWorkSheet.Cells[rowIndex, colIndex] = "BEDEN";
                                        break;
                                    case 9:
                                        excelWorkSheet.Cells[rowIndex, colIndex] = "MIN";
                                        break;
                                    case 10:
                                        excelWorkSheet.Cells[rowIndex, colIndex] = "MAX";
                                        break;

                                }
                                colIndex++;
                            }
                            rowIndex++;
                            colIndex = 1;
                        }
                        for (int j = 0; j < 11; j++)
                        {
                            switch (j)
                            {
                                case 0:
                                    // COMPANY and SEASON come first, in the same order as in the
                                    // EREN grid layout.
                                    excelWorkSheet.Cells[rowIndex, colIndex] = exArray[i].COMPANY.ToString();
                                    break;
                                case 1:
                                    excelWorkSheet.Cells[rowIndex, colIndex] = exArray[i].SEASON.ToString();
                                    break;
                                case 2:
                                    excelWorkSheet.Cells[rowIndex, colIndex] = exArray[i].STORE_CODE.ToString();
                                    break;
                                case 3:
                                    excelWorkSheet.Cells[rowIndex, colIndex] = exArray[i].STORE.ToString();
                                    break;
                                case 4:
                                    excelWorkSheet.Cells[rowIndex, colIndex] = exArray[i].MATERIAL_ATTRIBUTE1.ToString();
                                    break;
                                case 5:
                                    excelWorkSheet.Cells[rowIndex, colIndex] = exArray[i].MATERIAL_ATTRIBUTE2.ToString();
                                    break;
                                case 6:
                                    excelWorkSheet.Cells[rowIndex, colIndex] = exArray[i].MATERIAL_ATTRIBUTE3.ToString();
                                    break;
                                case 7:
                                    excelWorkSheet.Cells[rowIndex, colIndex] = exArray[i].OPTION.ToString();
                                    break;
                                case 8:
                                    excelWorkSheet.Cells[rowIndex, colIndex] = exArray[i].SIZE.ToString();
                                    break;
                                case 9:
                                    excelWorkSheet.Cells[rowIndex, colIndex] = exArray[i].MIN_QTY.ToString();
                                    break;
                                case 10:
                                    excelWorkSheet.Cells[rowIndex, colIndex] = exArray[i].MAX_QTY.ToString();
                                    break;
                            }
                            colIndex++;
                        }
                        colIndex = 1;
                        rowIndex++;
                    }

                    SaveFileDialog theDialog = new SaveFileDialog();
                    theDialog.Filter = "Excel files (*.xlsx)|*.xlsx|All files (*.*)|*.*";
                    theDialog.FilterIndex = 2;

                    if (SplashScreenManager.Default != null)
                        if (SplashScreenManager.Default.IsSplashFormVisible)
                            SplashScreenManager.CloseForm();

                    if (theDialog.ShowDialog() == DialogResult.OK)
                    {
                        excelWorkBook.SaveAs(theDialog.FileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                        MessageBox.Show("Aktarım Başarılı.");
                    }
                }
            }
            catch (Exception exc)
            {
                // The wait form is closed before the error is shown so the message box is not
                // hidden behind it.
                Funcs.closeWaitForm();
                MessageBox.Show(exc.Message);
            }
            finally
            {
                // The wait form is closed (also under a project with no export), and the workbook
                // closed unsaved and released, so Quit runs whether or not the user saved without
                // waiting on a save prompt.
                Funcs.closeWaitForm();
                // Closing with false discards the workbook without a save prompt; any file saved
                // above is already written.
                excelWorkBook.Close(false, Type.Missing, Type.Missing);
                if (excelWorkSheet != null)
                    Marshal.ReleaseComObject(excelWorkSheet);
                Marshal.ReleaseComObject(excelWorkBook);
                excelApp.Quit();
                excelWorkBook = null;
                excelApp = null;
            }
        }

        /// <summary>
        /// Opens a pivot form built around a new TanimDgtMinMax handler; Show is not modal, so the
        /// call returns at once.
        /// </summary>
        public void report()
        {
            // The pivot report opens only for the EREN project with company id 3; otherwise the
            // call does nothing.
            if (prj == "EREN" && kullanici.companyid == 3)
            {
                ZalveRel.Moduller.Tanimlar.GenelTanimFormu.FrmTanimPivotForm form = new ZalveRel.Moduller.Tanimlar.GenelTanimFormu.FrmTanimPivotForm(new TanimDgtMinMax());
                form.Show();
            }
        }
    }
}
