/*
 * Loads the store records (RENVAREN_SUBE_S) from the server into a host's binding source and
 * GridView, and adds, edits and deletes them through a modal FrmEditInsertForm. The host must call
 * init first, because every other method works on the binding source and grid view it stores.
 * fillBinding then loads the list, builds the enum lookups and lays out the grid columns. insert
 * and updateButton open the dialog on a new or copied record, and the dialog's FormClosing handler
 * sends insertStore or updateStore and reloads the list. updateGrid instead saves the focused row
 * directly when reflection finds it differs from the server's copy; the item, frm and Mode fields
 * are shared by all these steps and overwritten by each call.
 */
using System;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraBars;
using ZalveRel.Moduller.Giris;
using ZalveRel.Global;
using System.Windows.Forms;
using System.Reflection;
using ZalveRel.Moduller.GenelTanimFormu;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using CalmeVel.EltevanServiceReferenceCL;
using ZalveRel.Moduller.Tanimlar.GenelTanimFormu;


namespace ZalveRel.Moduller.Genel.TanimSiniflari
{
    public class TanimSube : ITanimIslemleri
    {
        /// <summary>
        /// Fresh list fetched only by updateGrid, where the focused row is compared against it; it
        /// is never bound to the grid.
        /// </summary>
        RENVAREN_SUBE_S[] subeArray;
        /// <summary>
        /// The record being deleted, edited or saved. delete, insert, updateButton, updateGrid and
        /// frm_FormClosing each overwrite it, so it holds only the latest one.
        /// </summary>
        RENVAREN_SUBE_S item;

        /// <summary>
        /// The open edit dialog. insert and updateButton create a new one each time, so its Shown
        /// and FormClosing handlers are attached once per dialog and never pile up.
        /// </summary>
        FrmEditInsertForm frm;
        BindingSource bs;
        GridView gv;

        /// <summary>
        /// Check editors that draw a stored 0 as unchecked and 1 as checked. gridColSettings and
        /// vGridColSettings create new instances on each run for the columns and rows they
        /// configure.
        /// </summary>
        RepositoryItemCheckEdit check1;
        RepositoryItemCheckEdit check2;
        RepositoryItemCheckEdit check3;
        RepositoryItemCheckEdit check4;
        RepositoryItemCheckEdit check5;
        RepositoryItemCheckEdit check6;
        RepositoryItemCheckEdit check7;
        RepositoryItemCheckEdit check8;
        RepositoryItemCheckEdit check9;
        RepositoryItemCheckEdit check10;
        RepositoryItemCheckEdit check11;
        RepositoryItemCheckEdit check12;
        RepositoryItemCheckEdit check13;
        RepositoryItemCheckEdit check14;
        RepositoryItemCheckEdit check15;
        RepositoryItemCheckEdit check16;

        /// <summary>
        /// Dropdown editors over the enum lists fetched in fillLookUps; each stores VALUE_ID in the
        /// record and shows VALUE_DISPLAY. They stay null until fillBinding has run once without
        /// the store list call throwing.
        /// </summary>
        RepositoryItemLookUpEdit lookUp1;
        RepositoryItemLookUpEdit lookUp2;
        RepositoryItemLookUpEdit lookUp3;
        RepositoryItemLookUpEdit lookUp4;
        RepositoryItemLookUpEdit lookUp5;
        RepositoryItemLookUpEdit lookUp6;
        /// <summary>
        /// Set to INSERT or EDIT by insert, updateButton and updateGrid; vGridColSettings reads it
        /// to decide whether to lay out the dialog's rows.
        /// </summary>
        Islem mode;
        Islem Mode
        {
            get { return mode; }
            set { mode = value; }
        }

        /// <summary>
        /// Every server call in this class goes through this object's Servisler.
        /// </summary>
        Kullanici kullanici = Kullanici.Instance;


        /// <summary>
        /// Loads nothing; init and then fillBinding must run before the list, the lookups or the
        /// dialogs can be used.
        /// </summary>
        public TanimSube()
        {
            
        }

        /// <summary>
        /// Builds one dropdown per enum list name with the same layout: PopulateColumns creates a
        /// column per field of the returned items, and only VALUE_ID and VALUE_DISPLAY are left
        /// visible. Each lookup makes its own service call, and the column indexers expect ID, CODE
        /// and MASTER_ID fields; if any step throws, the later lookups are not built and
        /// fillBinding's catch shows the message.
        /// </summary>
        private void fillLookUps() //genel comboBoxlar
        {
            lookUp1 = new RepositoryItemLookUpEdit();
            lookUp1.DataSource = kullanici.Servisler.getDagitimClient().getEnumDetail("KIDS");
            lookUp1.DisplayMember = "VALUE_DISPLAY";
            lookUp1.ValueMember = "VALUE_ID";
            lookUp1.PopulateColumns();
            lookUp1.Columns["VALUE_ID"].Visible = true;
            lookUp1.Columns["VALUE_DISPLAY"].Visible = true;
            lookUp1.Columns["ID"].Visible = false;
            lookUp1.Columns["CODE"].Visible = false;
            lookUp1.Columns["MASTER_ID"].Visible = false;

            lookUp2 = new RepositoryItemLookUpEdit();
            lookUp2.DataSource = kullanici.Servisler.getDagitimClient().getEnumDetail("LIVE");
            lookUp2.DisplayMember = "VALUE_DISPLAY";
            lookUp2.ValueMember = "VALUE_ID";
            lookUp2.PopulateColumns();
            lookUp2.Columns["VALUE_ID"].Visible = true;
            lookUp2.Columns["VALUE_DISPLAY"].Visible = true;
            lookUp2.Columns["ID"].Visible = false;
            lookUp2.Columns["CODE"].Visible = false;
            lookUp2.Columns["MASTER_ID"].Visible = false;

            lookUp3 = new RepositoryItemLookUpEdit();
            lookUp3.DataSource = kullanici.Servisler.getDagitimClient().getEnumDetail("STOREBRAND");
            lookUp3.DisplayMember = "VALUE_DISPLAY";
            lookUp3.ValueMember = "VALUE_ID";
            lookUp3.PopulateColumns();
            lookUp3.Columns["VALUE_ID"].Visible = true;
            lookUp3.Columns["VALUE_DISPLAY"].Visible = true;
            lookUp3.Columns["ID"].Visible = false;
            lookUp3.Columns["CODE"].Visible = false;
            lookUp3.Columns["MASTER_ID"].Visible = false;

            lookUp4 = new RepositoryItemLookUpEdit();
            lookUp4.DataSource = kullanici.Servisler.getDagitimClient().getEnumDetail("REGION");
            lookUp4.DisplayMember = "VALUE_DISPLAY";
            lookUp4.ValueMember = "VALUE_ID";
            lookUp4.PopulateColumns();
            lookUp4.Columns["VALUE_ID"].Visible = true;
            lookUp4.Columns["VALUE_DISPLAY"].Visible = true;
            lookUp4.Columns["ID"].Visible = false;
            lookUp4.Columns["CODE"].Visible = false;
            lookUp4.Columns["MASTER_ID"].Visible = false;

            lookUp5 = new RepositoryItemLookUpEdit();
            lookUp5.DataSource = kullanici.Servisler.getDagitimClient().getEnumDetail("STORETYPE");
            lookUp5.DisplayMember = "VALUE_DISPLAY";
            lookUp5.ValueMember = "VALUE_ID";
            lookUp5.PopulateColumns();
            lookUp5.Columns["VALUE_ID"].Visible = true;
            lookUp5.Columns["VALUE_DISPLAY"].Visible = true;
            lookUp5.Columns["ID"].Visible = false;
            lookUp5.Columns["CODE"].Visible = false;
            lookUp5.Columns["MASTER_ID"].Visible = false;

            // lookUp6 is the one the dialog attaches to the ATTRIBUTE11_ID row, so that row offers
            // the "STORESEASON" list.
            lookUp6 = new RepositoryItemLookUpEdit();
            lookUp6.DataSource = kullanici.Servisler.getDagitimClient().getEnumDetail("STORESEASON");
            lookUp6.DisplayMember = "VALUE_DISPLAY";
            lookUp6.ValueMember = "VALUE_ID";
            lookUp6.PopulateColumns();
            lookUp6.Columns["VALUE_ID"].Visible = true;
            lookUp6.Columns["VALUE_DISPLAY"].Visible = true;
            lookUp6.Columns["ID"].Visible = false;
            lookUp6.Columns["CODE"].Visible = false;
            lookUp6.Columns["MASTER_ID"].Visible = false;
        }

        /// <summary>
        /// Stores the host's binding source and grid view; every other method reads these fields,
        /// so they must be set first.
        /// </summary>
        public void init(BindingSource bs, GridView gv)
        {
            this.bs = bs;
            this.gv = gv;
        }

        /// <summary>
        /// Replaces the binding source's data with the whole list and then rebuilds the lookups. On
        /// a server error the message is shown and the old data and lookups stay in place, but
        /// gridColSettings still runs, so the column layout is applied either way.
        /// </summary>
        public void fillBinding()
        {
            try
            {
                bs.DataSource = kullanici.Servisler.getGenelClient().getStoreList(); 

                fillLookUps();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "HATA", MessageBoxButtons.OK);
            }

            gridColSettings();

        }

        /// <summary>
        /// Deletes the focused record after a Yes/No prompt that shows its ID, then reloads the
        /// list.
        /// </summary>
        public void delete()
        {
            item = null;

            if (bs.Position != -1)
                item = (RENVAREN_SUBE_S)bs.Current;
            else
                return;       //Yani hiç kayıt yok ise silme işlemi yapılmayacak

            DialogResult dr = MessageBox.Show("'" + item.ID.ToString() + " kaydını silmek istediğinizden emin misiniz ?", "Sil", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (dr == DialogResult.Yes)
            {
                try
                {
                    // Only a Yes answer reaches the service. On success the reload drops the row
                    // from the grid; a service error is shown and skips the reload, so the grid
                    // still lists the record.
                    kullanici.Servisler.getGenelClient().deleteStore(item);
                    fillBinding();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "HATA !", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
        }

        /// <summary>
        /// Opens the dialog on a new, empty record; the save itself happens in frm_FormClosing when
        /// the dialog closes.
        /// </summary>
        public void insert()
        {
            // Mode must be INSERT before vGridColSettings runs, or the dialog's rows are left
            // unconfigured.
            Mode = Islem.INSERT;
            frm = new FrmEditInsertForm(Mode,getFormCaption());
            item = new RENVAREN_SUBE_S();
            frm.bindingSource1.DataSource = item;
            frm.FormClosing += new FormClosingEventHandler(frm_FormClosing);
            frm.Shown += new EventHandler(frm_Shown);
            // Called here and again from frm_Shown. If the grid has no rows yet, the Rows.Count
            // check makes this call do nothing and the Shown call applies the layout.
            vGridColSettings(frm.vGridControl1);
            // Blocks until the dialog closes, by which point frm_FormClosing has sent the save or
            // the user has cancelled.
            frm.ShowDialog();
        }

        /// <summary>
        /// Opens the same dialog in EDIT mode on the focused record; both vGridColSettings calls
        /// return at once because Mode is EDIT.
        /// </summary>
        public void updateButton()
        {
            Mode = Islem.EDIT;
            frm = new FrmEditInsertForm(Mode,getFormCaption());
            // A copy of the focused branch is bound, so a cancelled edit leaves the listed object
            // as it was; a saved edit shows when the list is reloaded.
            item = (RENVAREN_SUBE_S)bs.Current;
            item = Funcs.kopya(item);
            frm.bindingSource1.DataSource = item;
            frm.FormClosing += new FormClosingEventHandler(frm_FormClosing);
            frm.Shown += new EventHandler(frm_Shown);
            vGridColSettings(frm.vGridControl1);
            frm.ShowDialog();
        }

        /// <summary>
        /// Saves the focused row straight to the server, without a dialog, and only when it differs
        /// from the server's current copy. Every public property is read by reflection on both
        /// objects, and the first unequal pair sets the flag and ends the loop. Example: CODE equal
        /// on both sides and SUBE_ADI different breaks the loop at SUBE_ADI and calls updateStore
        /// once; if every property matches, no call is made.
        /// </summary>
        public void updateGrid()
        {
            Mode = Islem.EDIT;
            // This call is outside the try block, so a server error here reaches the caller
            // instead of a message box.
            subeArray = kullanici.Servisler.getGenelClient().getStoreList();
            // The edited row is read through the binding source and found in the fresh list by its
            // ID, whatever order the server returns or whichever branches were added or deleted.
            item = (RENVAREN_SUBE_S)bs.Current;
            // FindIndex returns -1 when the ID is not in the fresh list; the indexing inside the
            // loop then throws, the catch shows the message and no update is sent.
            int index = Array.FindIndex(subeArray, s => s.ID == item.ID);

            try
            {
                PropertyInfo[] pInfo = item.GetType().GetProperties();

                var flag = false;
                foreach (var props in pInfo)
                {
                    // A property is skipped only when both values are null. Otherwise the static
                    // Equals compares them, which copes with one null side and uses each value's
                    // own Equals, so strings and numbers compare by value.
                    if (item.GetType().GetProperty(props.Name).GetValue(item, null) != null || subeArray[index].GetType().GetProperty(props.Name).GetValue(subeArray[index], null) != null)
                    {
                        if (!Equals(item.GetType().GetProperty(props.Name).GetValue(item, null), subeArray[index].GetType().GetProperty(props.Name).GetValue(subeArray[index], null)))
                        {
                            flag = true;
                            break;
                        }
                    }
                }
                if (flag)
                kullanici.Servisler.getGenelClient().updateStore(item);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Lays out the dialog's vertical grid once the dialog is visible; this is the second of
        /// the two vGridColSettings calls each dialog gets.
        /// </summary>
        void frm_Shown(object sender, EventArgs e)
        {
            frm = sender as FrmEditInsertForm;
            vGridColSettings(frm.vGridControl1);
        }

        /// <summary>
        /// Sends the dialog's record when it closes. frm.islem picks insertStore or updateStore;
        /// any other value sends nothing but still reloads the list.
        /// </summary>
        void frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            frm = sender as FrmEditInsertForm;
            // A cancel choice skips both the save and the reload, and the dialog closes because
            // e.Cancel is not set.
            if (frm.secim == ClientRepository.Secim.IPTAL)
                return;

            item = (RENVAREN_SUBE_S)frm.bindingSource1.Current;

            try
            {
                if (frm.islem == Islem.INSERT)
                {
                    kullanici.Servisler.getGenelClient().insertStore(item);
                }
                else if (frm.islem == Islem.EDIT)
                {
                    kullanici.Servisler.getGenelClient().updateStore(item);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "HATA !", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The dialog stays open with the entered values, to be saved again or cancelled.
                e.Cancel = true;
            }
            // The list is reloaded even when the save threw, so the grid shows the server's copy
            // and no unsaved values.
            fillBinding();

        }

        /// <summary>
        /// Same as fillBinding: reloads the list and the lookups and reapplies the column layout.
        /// </summary>
        public void refresh()
        {
           fillBinding();
        }

        /// <summary>
        /// Lays out the list grid: the shown columns get a fixed order from 0 to 21, a width, a
        /// caption and editing turned off, the flag columns get 0/1 check editors, and helper
        /// columns are hidden. Columns are looked up by property name; if one name is missing the
        /// lookup throws, the message is shown, and every step after it is skipped.
        /// </summary>
        public void gridColSettings()
        {
            try
            {
                gv.Columns["ID"].VisibleIndex = 0;
                gv.Columns["ID"].Width = 50;
                gv.Columns["ID"].OptionsColumn.AllowEdit = false;

                gv.Columns["CODE"].VisibleIndex = 1;
                gv.Columns["CODE"].Width = 100;
                gv.Columns["CODE"].OptionsColumn.AllowEdit = false;
                gv.Columns["CODE"].Caption = "ŞUBE KODU";


                gv.Columns["SUBE_ADI"].VisibleIndex = 2;
                gv.Columns["SUBE_ADI"].Width = 200;
                gv.Columns["SUBE_ADI"].OptionsColumn.AllowEdit = false;
                gv.Columns["SUBE_ADI"].Caption = "ŞUBE ADI";


                // The grid shows the STOREBRAND, REGION, STORETYPE and ATTRIBUTE11 fields, while
                // their _ID columns are hidden below; the dialog edits the _ID fields through the
                // lookups instead.
                gv.Columns["STOREBRAND"].VisibleIndex = 3;
                gv.Columns["STOREBRAND"].Width = 100;
                gv.Columns["STOREBRAND"].OptionsColumn.AllowEdit = false;
                gv.Columns["STOREBRAND"].Caption = "ŞUBE MARKA";

                gv.Columns["REGION"].VisibleIndex = 4;
                gv.Columns["REGION"].Width = 100;
                gv.Columns["REGION"].OptionsColumn.AllowEdit = false;
                gv.Columns["REGION"].Caption = "BÖLGE";


                gv.Columns["STORETYPE"].VisibleIndex = 5;
                gv.Columns["STORETYPE"].Width = 100;
                gv.Columns["STORETYPE"].OptionsColumn.AllowEdit = false;
                gv.Columns["STORETYPE"].Caption = "SINIF";

                gv.Columns["ATTRIBUTE11"].VisibleIndex = 6;
                gv.Columns["ATTRIBUTE11"].Width = 100;
                gv.Columns["ATTRIBUTE11"].OptionsColumn.AllowEdit = false;
                gv.Columns["ATTRIBUTE11"].Caption = "STORETYPE";

                gv.Columns["ATTRIBUTE12"].VisibleIndex = 7;
                gv.Columns["ATTRIBUTE12"].Width = 30;
                gv.Columns["ATTRIBUTE12"].OptionsColumn.AllowEdit = false;
                gv.Columns["ATTRIBUTE12"].Caption = "M";

                // With AllowEdit off, the check editor only changes how the stored 0 or 1 is
                // drawn; nothing can be ticked in the grid.
                check6 = new RepositoryItemCheckEdit();
                check6.ValueUnchecked = 0;
                check6.ValueChecked = 1;
                gv.Columns["ATTRIBUTE12"].ColumnEdit = check6;

                gv.Columns["ATTRIBUTE13"].VisibleIndex = 8;
                gv.Columns["ATTRIBUTE13"].Width = 30;
                gv.Columns["ATTRIBUTE13"].OptionsColumn.AllowEdit = false;
                gv.Columns["ATTRIBUTE13"].Caption = "W";

                check7 = new RepositoryItemCheckEdit();
                check7.ValueUnchecked = 0;
                check7.ValueChecked = 1;
                gv.Columns["ATTRIBUTE13"].ColumnEdit = check7;

                gv.Columns["ATTRIBUTE14"].VisibleIndex = 9;
                gv.Columns["ATTRIBUTE14"].Width = 30;
                gv.Columns["ATTRIBUTE14"].OptionsColumn.AllowEdit = false;
                gv.Columns["ATTRIBUTE14"].Caption = "B";

                check8 = new RepositoryItemCheckEdit();
                check8.ValueUnchecked = 0;
                check8.ValueChecked = 1;
                gv.Columns["ATTRIBUTE14"].ColumnEdit = check8;

                gv.Columns["ATTRIBUTE15"].VisibleIndex = 10;
                gv.Columns["ATTRIBUTE15"].Width = 30;
                gv.Columns["ATTRIBUTE15"].OptionsColumn.AllowEdit = false;
                gv.Columns["ATTRIBUTE15"].Caption = "G";

                check9 = new RepositoryItemCheckEdit();
                check9.ValueUnchecked = 0;
                check9.ValueChecked = 1;
                gv.Columns["ATTRIBUTE15"].ColumnEdit = check9;

                gv.Columns["ATTRIBUTE16"].VisibleIndex = 11;
                gv.Columns["ATTRIBUTE16"].Width = 30;
                gv.Columns["ATTRIBUTE16"].OptionsColumn.AllowEdit = false;
                gv.Columns["ATTRIBUTE16"].Caption = "IB";

                check10 = new RepositoryItemCheckEdit();
                check10.ValueUnchecked = 0;
                check10.ValueChecked = 1;
                gv.Columns["ATTRIBUTE16"].ColumnEdit = check10;

                gv.Columns["ATTRIBUTE17"].VisibleIndex = 12;
                gv.Columns["ATTRIBUTE17"].Width = 30;
                gv.Columns["ATTRIBUTE17"].OptionsColumn.AllowEdit = false;
                gv.Columns["ATTRIBUTE17"].Caption = "IG";

                check11 = new RepositoryItemCheckEdit();
                check11.ValueUnchecked = 0;
                check11.ValueChecked = 1;
                gv.Columns["ATTRIBUTE17"].ColumnEdit = check11;

                gv.Columns["ATTRIBUTE18"].VisibleIndex = 13;
                gv.Columns["ATTRIBUTE18"].Width = 30;
                gv.Columns["ATTRIBUTE18"].OptionsColumn.AllowEdit = false;
                gv.Columns["ATTRIBUTE18"].Caption = "U";

                check12 = new RepositoryItemCheckEdit();
                check12.ValueUnchecked = 0;
                check12.ValueChecked = 1;
                gv.Columns["ATTRIBUTE18"].ColumnEdit = check12;

                gv.Columns["ATTRIBUTE5"].VisibleIndex = 14;
                gv.Columns["ATTRIBUTE5"].Width = 30;
                gv.Columns["ATTRIBUTE5"].OptionsColumn.AllowEdit = false;
                gv.Columns["ATTRIBUTE5"].Caption = "02";

                check13 = new RepositoryItemCheckEdit();
                check13.ValueUnchecked = 0;
                check13.ValueChecked = 1;
                gv.Columns["ATTRIBUTE5"].ColumnEdit = check13;

                gv.Columns["ATTRIBUTE6"].VisibleIndex = 15;
                gv.Columns["ATTRIBUTE6"].Width = 30;
                gv.Columns["ATTRIBUTE6"].OptionsColumn.AllowEdit = false;
                gv.Columns["ATTRIBUTE6"].Caption = "05";

                check14 = new RepositoryItemCheckEdit();
                check14.ValueUnchecked = 0;
                check14.ValueChecked = 1;
                gv.Columns["ATTRIBUTE6"].ColumnEdit = check14;

                gv.Columns["ATTRIBUTE7"].VisibleIndex = 16;
                gv.Columns["ATTRIBUTE7"].Width = 30;
                gv.Columns["ATTRIBUTE7"].OptionsColumn.AllowEdit = false;
                gv.Columns["ATTRIBUTE7"].Caption = "07";

                check15 = new RepositoryItemCheckEdit();
                check15.ValueUnchecked = 0;
                check15.ValueChecked = 1;
                gv.Columns["ATTRIBUTE7"].ColumnEdit = check15;

                gv.Columns["ATTRIBUTE8"].VisibleIndex = 17;
                gv.Columns["ATTRIBUTE8"].Width = 30;
                gv.Columns["ATTRIBUTE8"].OptionsColumn.AllowEdit = false;
                gv.Columns["ATTRIBUTE8"].Caption = "08";

                check16 = new RepositoryItemCheckEdit();
                check16.ValueUnchecked = 0;
                check16.ValueChecked = 1;
                gv.Columns["ATTRIBUTE8"].ColumnEdit = check16;

                gv.Columns["ATTRIBUTE3_ID"].VisibleIndex = 18;
                gv.Columns["ATTRIBUTE3_ID"].Width = 100;
                gv.Columns["ATTRIBUTE3_ID"].OptionsColumn.AllowEdit = false;
                gv.Columns["ATTRIBUTE3_ID"].Caption = "KAP.AŞIM(%)";


                gv.Columns["CLOSED"].VisibleIndex = 19;
                gv.Columns["CLOSED"].Width = 100;
                gv.Columns["CLOSED"].OptionsColumn.AllowEdit = false;
                gv.Columns["CLOSED"].Caption = "ŞUBE KAPALI";

                check1 = new RepositoryItemCheckEdit();
                check1.ValueUnchecked = 0;
                check1.ValueChecked = 1;
                gv.Columns["CLOSED"].ColumnEdit = check1;

                gv.Columns["NOSHIPMENT"].VisibleIndex = 20;
                gv.Columns["NOSHIPMENT"].Width = 100;
                gv.Columns["NOSHIPMENT"].OptionsColumn.AllowEdit = false;
                gv.Columns["NOSHIPMENT"].Caption = "ÜRÜN GÖNDERME";

                check2 = new RepositoryItemCheckEdit();
                check2.ValueUnchecked = 0;
                check2.ValueChecked = 1;
                gv.Columns["NOSHIPMENT"].ColumnEdit = check2;

                gv.Columns["NODELIVERY"].VisibleIndex = 21;
                gv.Columns["NODELIVERY"].Width = 100;
                gv.Columns["NODELIVERY"].OptionsColumn.AllowEdit = false;
                gv.Columns["NODELIVERY"].Caption = "ÜRÜN ALMA";

                check3 = new RepositoryItemCheckEdit();
                check3.ValueUnchecked = 0;
                check3.ValueChecked = 1;
                gv.Columns["NODELIVERY"].ColumnEdit = check3;


                // Hidden columns stay in the view and in the bound records; only their display is
                // turned off.
                gv.Columns["SUBE_ACILIS_TARIHI"].Visible = false;
                gv.Columns["SUBE_KAPANIS_TARIHI"].Visible = false;
                gv.Columns["PP_TIP"].Visible = false;

                gv.Columns["ATTRIBUTE1_ID"].Visible = false;
                gv.Columns["ATTRIBUTE2_ID"].Visible = false;
                gv.Columns["ATTRIBUTE1"].Visible = false;
                gv.Columns["ATTRIBUTE2"].Visible = false;
                gv.Columns["ATTRIBUTE11_ID"].Visible = false;
                gv.Columns["ATTRIBUTE12_ID"].Visible = false;
                gv.Columns["ATTRIBUTE13_ID"].Visible = false;
                gv.Columns["ATTRIBUTE14_ID"].Visible = false;
                gv.Columns["ATTRIBUTE15_ID"].Visible = false;
                gv.Columns["ATTRIBUTE16_ID"].Visible = false;
                gv.Columns["ATTRIBUTE17_ID"].Visible = false;
                gv.Columns["ATTRIBUTE18_ID"].Visible = false;
                gv.Columns["ATTRIBUTE5_ID"].Visible = false;
                gv.Columns["ATTRIBUTE6_ID"].Visible = false;
                gv.Columns["ATTRIBUTE7_ID"].Visible = false;
                gv.Columns["ATTRIBUTE8_ID"].Visible = false;
                gv.Columns["STOREBRAND_ID"].Visible = false;
                gv.Columns["REGION_ID"].Visible = false;
                gv.Columns["STORETYPE_ID"].Visible = false;
                gv.Columns["ULKE_KODU"].Visible = false;
                gv.Columns["SIRKET_KODU"].Visible = false;
                gv.Columns["SUBE_ADRES"].Visible = false;
                gv.Columns["SUBE_SATIS_KANAL"].Visible = false;
                gv.Columns["ODT_NOSHIPMENT"].Visible = false;
                gv.Columns["ODT_NODELIVERY"].Visible = false;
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
        /// Passed to each FrmEditInsertForm that insert and updateButton create.
        /// </summary>
        public string getFormCaption()
        {
            return " ŞUBE TANIM";
        }

        /// <summary>
        /// Lays out the dialog's vertical grid, whose rows are named "row" plus the record's
        /// property name. It sets the same order from 0 to 21 as the list grid, captions, lookups
        /// for the four _ID fields and 0/1 check editors for the flag fields, and hides ULKE_KODU,
        /// the ATTRIBUTE12 to ATTRIBUTE18 _ID rows and the two ODT rows. There is no catch here, so
        /// a missing row name lets the exception leave through insert or frm_Shown.
        /// </summary>
        public void vGridColSettings(VGridControl grid)
        {
            // Rows are configured only in INSERT or NONE mode. In EDIT mode the form keeps the
            // vertical grid's default rows and captions.
            if (Mode == Islem.NONE || Mode == Islem.INSERT)
            {
                // An empty row collection means the rows are not there yet; the method then does
                // nothing and relies on the later call from frm_Shown.
                if (grid.Rows.Count != 0)
                {
                    // ID is placed first and cannot be edited in the dialog.
                    grid.Rows["rowID"].Properties.ReadOnly = true;
                    grid.Rows["rowID"].Index = 0;

                    grid.Rows["rowCODE"].Index = 1;
                    grid.Rows["rowCODE"].Properties.Caption = "ŞUBE KODU";


                    grid.Rows["rowSUBE_ADI"].Index = 2;
                    grid.Rows["rowSUBE_ADI"].Properties.Caption = "ŞUBE ADI";



                    // lookUp3 to lookUp6 exist only after fillBinding has built them; before that,
                    // RowEdit is set to null on these four rows.
                    grid.Rows["rowSTOREBRAND_ID"].Index = 3;
                    grid.Rows["rowSTOREBRAND_ID"].Properties.Caption = "ŞUBE MARKA";
                    grid.Rows["rowSTOREBRAND_ID"].Properties.RowEdit = lookUp3;


                    grid.Rows["rowREGION_ID"].Index = 4;
                    grid.Rows["rowREGION_ID"].Properties.Caption = "BÖLGE";
                    grid.Rows["rowREGION_ID"].Properties.RowEdit = lookUp4;

                    grid.Rows["rowSTORETYPE_ID"].Index = 5;
                    grid.Rows["rowSTORETYPE_ID"].Properties.Caption = "SINIF";
                    grid.Rows["rowSTORETYPE_ID"].Properties.RowEdit = lookUp5;


                    grid.Rows["rowATTRIBUTE11_ID"].Index = 6;
                    grid.Rows["rowATTRIBUTE11_ID"].Properties.Caption = "STORETYPE";
                    grid.Rows["rowATTRIBUTE11_ID"].Properties.RowEdit = lookUp6;


                    grid.Rows["rowATTRIBUTE12"].Index = 7;
                    grid.Rows["rowATTRIBUTE12"].Properties.Caption = "M";

                    // New check editors replace the ones gridColSettings stored in the same
                    // fields; the list grid keeps the instances it was given.
                    check6 = new RepositoryItemCheckEdit();
                    check6.ValueUnchecked = 0;
                    check6.ValueChecked = 1;
                    grid.Rows["rowATTRIBUTE12"].Properties.RowEdit = check6;

                    grid.Rows["rowATTRIBUTE13"].Index = 8;
                    grid.Rows["rowATTRIBUTE13"].Properties.Caption = "W";

                    check7 = new RepositoryItemCheckEdit();
                    check7.ValueUnchecked = 0;
                    check7.ValueChecked = 1;
                    grid.Rows["rowATTRIBUTE13"].Properties.RowEdit = check7;

                    grid.Rows["rowATTRIBUTE14"].Index = 9;
                    grid.Rows["rowATTRIBUTE14"].Properties.Caption = "B";

                    check8 = new RepositoryItemCheckEdit();
                    check8.ValueUnchecked = 0;
                    check8.ValueChecked = 1;
                    grid.Rows["rowATTRIBUTE14"].Properties.RowEdit = check8;

                    grid.Rows["rowATTRIBUTE15"].Index = 10;
                    grid.Rows["rowATTRIBUTE15"].Properties.Caption = "G";

                    check9 = new RepositoryItemCheckEdit();
                    check9.ValueUnchecked = 0;
                    check9.ValueChecked = 1;
                    grid.Rows["rowATTRIBUTE15"].Properties.RowEdit = check9;


                    grid.Rows["rowATTRIBUTE16"].Index = 11;
                    grid.Rows["rowATTRIBUTE16"].Properties.Caption = "IB";

                    check10 = new RepositoryItemCheckEdit();
                    check10.ValueUnchecked = 0;
                    check10.ValueChecked = 1;
                    grid.Rows["rowATTRIBUTE16"].Properties.RowEdit = check10;


                    grid.Rows["rowATTRIBUTE17"].Index = 12;
                    grid.Rows["rowATTRIBUTE17"].Properties.Caption = "IG";

                    check11 = new RepositoryItemCheckEdit();
                    check11.ValueUnchecked = 0;
                    check11.ValueChecked = 1;
                    grid.Rows["rowATTRIBUTE17"].Properties.RowEdit = check11;


                    grid.Rows["rowATTRIBUTE18"].Index = 13;
                    grid.Rows["rowATTRIBUTE18"].Properties.Caption = "U";

                    check12 = new RepositoryItemCheckEdit();
                    check12.ValueUnchecked = 0;
                    check12.ValueChecked = 1;
                    grid.Rows["rowATTRIBUTE18"].Properties.RowEdit = check12;


                    grid.Rows["rowATTRIBUTE5"].Index = 14;
                    grid.Rows["rowATTRIBUTE5"].Properties.Caption = "02";

                    check13 = new RepositoryItemCheckEdit();
                    check13.ValueUnchecked = 0;
                    check13.ValueChecked = 1;
                    grid.Rows["rowATTRIBUTE5"].Properties.RowEdit = check13;


                    grid.Rows["rowATTRIBUTE6"].Index = 15;
                    grid.Rows["rowATTRIBUTE6"].Properties.Caption = "05";

                    check14 = new RepositoryItemCheckEdit();
                    check14.ValueUnchecked = 0;
                    check14.ValueChecked = 1;
                    grid.Rows["rowATTRIBUTE6"].Properties.RowEdit = check14;


                    grid.Rows["rowATTRIBUTE7"].Index = 16;
                    grid.Rows["rowATTRIBUTE7"].Properties.Caption = "07";

                    check15 = new RepositoryItemCheckEdit();
                    check15.ValueUnchecked = 0;
                    check15.ValueChecked = 1;
                    grid.Rows["rowATTRIBUTE7"].Properties.RowEdit = check15;


                    grid.Rows["rowATTRIBUTE8"].Index = 17;
                    grid.Rows["rowATTRIBUTE8"].Properties.Caption = "08";

                    check16 = new RepositoryItemCheckEdit();
                    check16.ValueUnchecked = 0;
                    check16.ValueChecked = 1;
                    grid.Rows["rowATTRIBUTE8"].Properties.RowEdit = check16;


                    grid.Rows["rowATTRIBUTE17"].Properties.RowEdit = check11;

                    grid.Rows["rowATTRIBUTE3_ID"].Index = 18;
                    grid.Rows["rowATTRIBUTE3_ID"].Properties.Caption = "KAP.AŞIM(%)";


                    grid.Rows["rowCLOSED"].Index = 19;
                    grid.Rows["rowCLOSED"].Properties.Caption = "ŞUBE KAPALI";

                    check1 = new RepositoryItemCheckEdit();
                    check1.ValueUnchecked = 0;
                    check1.ValueChecked = 1;
                    grid.Rows["rowCLOSED"].Properties.RowEdit = check1;


                    grid.Rows["rowNOSHIPMENT"].Index = 20;
                    grid.Rows["rowNOSHIPMENT"].Properties.Caption = "ÜRÜN GÖNDERME";

                    check2 = new RepositoryItemCheckEdit();
                    check2.ValueUnchecked = 0;
                    check2.ValueChecked = 1;
                    grid.Rows["rowNOSHIPMENT"].Properties.RowEdit = check2;


                    grid.Rows["rowNODELIVERY"].Index = 21;
                    grid.Rows["rowNODELIVERY"].Properties.Caption = "ÜRÜN ALMA";

                    check3 = new RepositoryItemCheckEdit();
                    check3.ValueUnchecked = 0;
                    check3.ValueChecked = 1;
                    grid.Rows["rowNODELIVERY"].Properties.RowEdit = check3;



                    grid.Rows["rowULKE_KODU"].Visible = false;
                    grid.Rows["rowATTRIBUTE12_ID"].Visible = false;
                    grid.Rows["rowATTRIBUTE13_ID"].Visible = false;
                    grid.Rows["rowATTRIBUTE14_ID"].Visible = false;
                    grid.Rows["rowATTRIBUTE15_ID"].Visible = false;
                    grid.Rows["rowATTRIBUTE16_ID"].Visible = false;
                    grid.Rows["rowATTRIBUTE17_ID"].Visible = false;
                    grid.Rows["rowATTRIBUTE18_ID"].Visible = false;
                    grid.Rows["rowODT_NOSHIPMENT"].Visible=false;
                    grid.Rows["rowODT_NODELIVERY"].Visible = false;

                    // Fixed width for the vertical grid, applied only when its rows exist.
                    grid.Width = 400;
         
                }
            }
        }

        /// <summary>
        /// Leaves both menu buttons as they are.
        /// </summary>
        public void setMenuItems(BarButtonItem bInsert, BarButtonItem bDelete)
        {
        }

        public void import()
        {
            
        }

        public void export()
        {

        }

        public void report()
        {

        }
    }
}
