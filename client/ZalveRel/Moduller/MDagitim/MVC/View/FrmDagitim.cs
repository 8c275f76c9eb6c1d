/*
 * Handles the distribution form's toolbar actions: sending a distribution to the ERP as transfer
 * orders, importing orders from an Excel sheet, switching the pivot grid into a row-deletion mode
 * and deleting checked rows, refreshing WMS depot stock, and filling the status labels for the
 * focused pivot cell. Several actions read the current distribution header through
 * _controller._model1.getBaslik(), so they depend on a distribution being loaded in the model.
 * Most service calls go through Kullanici.Instance.Servisler.getDagitimClient() and sit between
 * Funcs.showWaitForm and Funcs.closeWaitForm. The wait form is closed before an error message box
 * is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Reflection;
using ZalveRel.PeraPivot.Temp;
using ZalveRel.Moduller.MSimulasyon.Forms;
using DevExpress.XtraPivotGrid;
using ZalveRel.Moduller.Admin;
using Microsoft.Office.Interop.Excel;
using ClientRepository;
using ZalveRel.Moduller.Giris;
using ZalveRel.Moduller.Genel;
using ZalveRel.Moduller.Tanimlar.GenelTanimFormu;
using ZalveRel.AxService;
using ZalveRel.AxServiceReference;
using ZalveRel.Moduller.MDagitim.Forms;
using CalmeVel.EltevanServiceReferenceCL;
using ZalveRel.Moduller.MDagitim.MVC.Controller;
using ZalveRel.Moduller.MDagitim.MVC.Model;


namespace ZalveRel.Moduller.MDagitim.MVC.View
{
    public partial class FrmDagitim : DevExpress.XtraEditors.XtraForm, IDagitimView
    {
        /// <summary>
        /// Builds one transfer-order header per source/target depot pair from the current
        /// distribution's ERP integration rows. Unless test is true, it sends the headers to the
        /// ERP and then confirms the integration. It returns false when a service call throws or no
        /// rows come back. A reply whose INTVAL1 is not 1 is shown to the user, but the method
        /// still returns true.
        /// </summary>
        bool erpGonder(bool test)
        {
            GENERIC_SURROGATE rslt;

            FrmAdminMemoLog frmaml = null;
            // In test mode a log dialog is prepared here and shown at the end, in place of the ERP
            // send.
            if(test)
            {
                frmaml = new FrmAdminMemoLog();
                frmaml.richTextBox1.Clear();
            }

            Funcs.showWaitForm("Gönderilecek veriler hazırlanıyor...");
            try
            {
                // The integration approval is set to true before the rows are fetched, in test
                // mode as well. The same call is made again after a successful send.
                Moduller.Giris.Kullanici.Instance.Servisler.getDagitimClient().erpEntegrasyonOnay(_controller._model1.getBaslik().ID, true);
            }
            catch (Exception er)
            {
                Funcs.closeWaitForm();
                MessageBox.Show(er.Message, "HATA ELTEVAN", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            RENVAREN_DGT_ERP_ENTEGRASYON_VIEW[] erpEntegrasyonVeri = null;
            try
            {
                erpEntegrasyonVeri = Moduller.Giris.Kullanici.Instance.Servisler.getDagitimClient().getErpEntegrasyonVeri(_controller._model1.getBaslik().ID);
            }
            catch(Exception er)
            {
                Funcs.closeWaitForm();
                MessageBox.Show(er.Message, "HATA ELTEVAN", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            Funcs.closeWaitForm();

            // An empty result stops here, because every header below reads its depot codes from
            // the first row of its group.
            if (erpEntegrasyonVeri.Count() == 0)
            {
                MessageBox.Show("Ax entegrasyon kayıtları oluşturulamadı!", "HATA ELTEVAN", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            List<ETGVellaviaAIFCreateTransferOrderHeader> headers = new List<ETGVellaviaAIFCreateTransferOrderHeader>();
                        
            // Rows are grouped by source depot, then by target depot within it. For example, rows
            // (K=1,H=5), (K=1,H=5), (K=1,H=6) and (K=2,H=5) give three headers: 1→5 with two
            // lines, 1→6 with one line and 2→5 with one line.
            var kaynakDepolar=erpEntegrasyonVeri.Select(p=>p.K_DEPO_ID).Distinct().ToArray();

            foreach (int kDepoId in kaynakDepolar)
            { 
                var hedefDepolar=erpEntegrasyonVeri.Where(p=>p.K_DEPO_ID==kDepoId).Select(p=>p.H_DEPO_ID).Distinct().ToArray();
                foreach (int hDepoId in hedefDepolar)
                {
                    var hiyerarsi = erpEntegrasyonVeri.Where(p => p.K_DEPO_ID == kDepoId && p.H_DEPO_ID == hDepoId).ToArray();
                    ETGVellaviaAIFCreateTransferOrderHeader header = new ETGVellaviaAIFCreateTransferOrderHeader();
                    // All rows in a group share the same depot IDs, so the depot codes are taken
                    // from the group's first row.
                    header.inventLocationIdFrom = hiyerarsi[0].K_DEPO_CODE;
                    header.inventLocationIdTo = hiyerarsi[0].H_DEPO_CODE;
                    // Ship and receive dates are both today's date with no time part.
                    header.shipDate = System.DateTime.Now.Date;
                    header.receiveDate = System.DateTime.Now.Date;
                    // Each row of the group becomes one line. A repeated ITEM_ID gives repeated
                    // lines, not one line with a summed quantity.
                    header.lines = new ZalveRel.AxServiceReference.ETGVellaviaAIFCreateTransferOrderLine[hiyerarsi.Count()];

                    int index = 0;
                    foreach (RENVAREN_DGT_ERP_ENTEGRASYON_VIEW iml in hiyerarsi)
                    {
                        header.lines[index] = new ETGVellaviaAIFCreateTransferOrderLine();
                        header.lines[index].itemId = iml.ITEM_ID;
                        header.lines[index].qty = (decimal)iml.MIKTAR;
                        index++;
                    }
                    headers.Add(header);
                }
            }
            if (test)
            {
                frmaml.ShowDialog();
            }
            else
            {


                try
                {
                    CreateTransferOrderAx erp = new CreateTransferOrderAx();

                    // The distribution ID is passed along with the headers. The returned surrogate
                    // is read for a status in INTVAL1 and a message in STRVAL1.
                    rslt = erp.createTransferOrder(headers.ToArray(), _controller._model1.getBaslik().ID);


                }
                catch (Exception er)
                {
                    var mesaj = er.Message;

                    // When there is an inner exception, its message is appended on a new line
                    // after the outer message.
                    if (er.InnerException != null)
                        mesaj = mesaj +"\n"+ er.InnerException.Message;

                    MessageBox.Show(mesaj, "HATA AXAPTA", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return false;
                }

                if (rslt.INTVAL1 == 1)
                {
                    // The send button is disabled before the approval call, and stays so when that
                    // call fails, since the transfer orders are already in the ERP.
                    btnErpDagitimEmriGonder.Enabled = false;
                    Funcs.showWaitForm("Erp entegrasyonu onaylanıyor...");
                    try
                    {
                        Moduller.Giris.Kullanici.Instance.Servisler.getDagitimClient().erpEntegrasyonOnay(_controller._model1.getBaslik().ID, true);
                        Funcs.closeWaitForm();
                    }
                    catch (Exception er)
                    {
                        Funcs.closeWaitForm();
                        // Approval is rolled back to false when the confirming call fails. If the
                        // service fails this call too, the first error is still the one shown.
                        try
                        {
                            ZalveRel.Moduller.Giris.Kullanici.Instance.Servisler.getDagitimClient().erpEntegrasyonOnay(_controller._model1.getBaslik().ID, false);
                        }
                        catch (Exception)
                        {
                        }
                        MessageBox.Show(er.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;

                    }
                    MessageBox.Show("İşlem Tamamlandı", "ERP ENTEGRASYON", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // On a status other than 1, the ERP's message is shown and the send button is
                    // left as it was.
                    MessageBox.Show(rslt.STRVAL1, "HATA AXAPTA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            return true;
        }


        /// <summary>
        /// Runs the header build in test mode, so createTransferOrder is never called.
        /// </summary>
        void btnTestAx_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            erpGonder(true);
        }
       

        void btnBirlestirme_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
           

            // The merge form is opened for the current distribution's type, which is cast from the
            // header's DAGITIM_TIPI.
            FrmDagitimBirlestirme frms = new FrmDagitimBirlestirme((DagitimTipi)_controller._model1.getBaslik().DAGITIM_TIPI);
            frms.ShowDialog();
        }

        void btnClose_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Fills the three status labels for the focused pivot cell. A source depot of 0 clears all
        /// three labels. Otherwise the source stock row must exist. The target label is set only
        /// when a distribution row exists for the same depot pair, SKU and assortment; if none
        /// exists, it keeps its previous text.
        /// </summary>
        public void dagitimFocusedCellChanged(long k_depo, long h_depo, long sku_id, long asorti_id)
        {
            if (k_depo == 0)
            {
                lbHedefDepo.Caption = "";
                lburunBilgileri.Caption = "";
                lbKaynakDepo.Caption = "";
                return;

            }
            DepoMaterialDurum kaynak = _controller._model1.getKaynak((int)k_depo,sku_id,asorti_id);
            if (kaynak == null)
            {
                MessageBox.Show("Öngörülemeyen hata");
                return;
            }

            List<int> tanimIdList = new List<int>();
            tanimIdList.Add(203);
            tanimIdList.Add(100);
            tanimIdList.Add(102);
            tanimIdList.Add(202);
            // Loads the four definition tables that the getTanim2 lookups below read from. ID 100
            // is used for both the source and the target depot codes.
            TableLinkTanimCaches.Instance.tanimIdyeGoreCache(tanimIdList.ToArray());

            String styleCode = TableLinkTanimCaches.Instance.getTanim2(203, kaynak.STYLE_ID);
            String sizeCode = TableLinkTanimCaches.Instance.getTanim2(202, kaynak.SIZE_ID);
            String rnkCode = TableLinkTanimCaches.Instance.getTanim2(102, kaynak.RENK_ID);
            String hDepoCode = TableLinkTanimCaches.Instance.getTanim2(100, h_depo);
            String kDepoCode = TableLinkTanimCaches.Instance.getTanim2(100, k_depo);

            lburunBilgileri.Caption = "Style : " + styleCode + " R:" + rnkCode + " B:" + sizeCode; ;

            // P2 multiplies the rate by 100 and shows two decimals, so 0.125 appears as 12.50 with
            // the current culture's percent sign.
            lbKaynakDepo.Caption = String.Format("DEPO :{0} ,D.MİKTAR :{1} NET ENVANTER :{2},SG ORAN:{3},SATIS MIKTAR:{4} ", kDepoCode, kaynak.FIS_CIKAN, kaynak.NET_MIKTAR, String.Format("{0:P2}", kaynak.OPTION_SG_ORAN), kaynak.BY_NET_MIKTAR);
            Dagitim hedef = _controller._model1.getDagitim((int)k_depo, (int)h_depo, sku_id, asorti_id);
            if (hedef != null)
                lbHedefDepo.Caption = String.Format("DEPO :{0} ,D.MİKTAR :{1} NET.ENVANTER :{2},SG ORAN:{3},SATIS MIKTAR:{4} ", hDepoCode, hedef.MIKTAR, hedef.NET_MIKTAR, String.Format("{0:P2}", hedef.OPTION_SG_ORAN), hedef.BY_NET_MIKTAR);
        }

       
        void btnDagitimOzeti_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
               // The summary panel is collapsed while the button is unchecked and shown while it
               // is checked.
               splitContainerControl1.Collapsed = !btnDagitimOzeti.Checked;
        }

       
        void btnTeni_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The distribution object is picked by prj and the selected type in secilenDt. The
            // completion handler is removed before it is added, so it is attached to this object
            // once.
            AbstractDagitim dagitim = new DagitimFactory().getDagitim(prj, secilenDt);          
            dagitim.onchangeDagitimComplate -= dagitim_onchangeDagitimComplate;
            dagitim.onchangeDagitimComplate += dagitim_onchangeDagitimComplate;
            dagitim.init(null);           
            dagitim.yeni();

            // The title is set only when a model exists after the new distribution is created. It
            // shows the header ID followed by the enum name of its type.
            if (_controller._model1 != null)
                Text = "Dagitim :  " + _controller._model1.getBaslik().ID + " : " + typeof(DagitimTipi).GetEnumName((DagitimTipi)_controller._model1.getBaslik().DAGITIM_TIPI);
        }

       

        void btnBugunYapilanDagitimlar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ZalveRel.Moduller.MDagitim.Forms.FrmDagitimRapor frmRapor = new ZalveRel.Moduller.MDagitim.Forms.FrmDagitimRapor();
            frmRapor.ShowDialog();
        }

        void btnOptionDetayGiris_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        void btnSiparisAktar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            
            OpenFileDialog openFileDialog = new OpenFileDialog();

            DialogResult dosyaSecimi = openFileDialog.ShowDialog();

            // Nothing is imported unless the user confirms a file.
            if (dosyaSecimi == DialogResult.OK)
            {

                Microsoft.Office.Interop.Excel.Application xlExcel = new Microsoft.Office.Interop.Excel.Application();

                Microsoft.Office.Interop.Excel.Workbooks xlBooks = xlExcel.Workbooks;

                Microsoft.Office.Interop.Excel.Range xlRange = null;

                Microsoft.Office.Interop.Excel.Workbook wbook = null;

                Microsoft.Office.Interop.Excel.Worksheet xlSheet=null;

                try
                {

                    // Excel runs hidden, with screen updates and alerts turned off, while the
                    // first worksheet is read.
                    xlExcel.Visible = false;

                    xlExcel.ScreenUpdating = false;

                    xlExcel.DisplayAlerts = false;

                    Funcs.showWaitForm("Sipariş aktarılıyor...");

                    wbook = xlBooks.Open(openFileDialog.FileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                    xlSheet = (Microsoft.Office.Interop.Excel.Worksheet)wbook.Worksheets[1];

                    // The range is found by jumping right from A1 to the last filled cell of row
                    // 1, then down from there to the last filled cell of that column. With headers
                    // in A1:D1 and column D filled to row 20, the range is A1:D20. A gap in row 1
                    // or in that column cuts the range short.
                    xlRange = xlSheet.get_Range("A1");

                    xlRange = xlRange.End[Microsoft.Office.Interop.Excel.XlDirection.xlToRight];

                    xlRange = xlRange.End[Microsoft.Office.Interop.Excel.XlDirection.xlDown];

                    String rangeAdres = xlRange.get_Address(false, false, Microsoft.Office.Interop.Excel.XlReferenceStyle.xlA1);

                    xlRange = xlSheet.get_Range("A1", rangeAdres);

                    // Value2 gives a two-dimensional array of raw cell values. It is converted to
                    // a jagged array for the importOrder call, which also receives the company ID.
                    object[,] dizi = xlRange.Value2;


                    Funcs funcs = new Funcs();

                    object[][] genericDiziData = funcs.ToJaggedArray<object>(dizi);


                    string[] rslt = kullanici.Servisler.getDagitimClient().importOrder(genericDiziData, kullanici.companyid);


                    FrmImport importF = new FrmImport();
                    // Each returned string becomes one line in the import form's message box.
                    importF.memoHata.Lines = rslt;
                    importF.ShowDialog();




                }
                finally
                {
                    Funcs.closeWaitForm();
                    xlRange = null;

                    // The workbook, the sheet and the Excel application are cleaned up only when
                    // Open returned a workbook.
                    if (wbook != null)
                    {
                        wbook.Close(Type.Missing, Type.Missing, Type.Missing);
                        Marshal.ReleaseComObject(xlSheet);
                        Marshal.ReleaseComObject(wbook);
                        xlExcel.Quit();
                        
                    }
                    
                    xlExcel = null;

                }
            }

        }

        void btnKapasite_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OptionDashboard kapasiteFrm = new OptionDashboard();
            kapasiteFrm.Show();
        }

        /// <summary>
        /// Toggles the pivot grid between view mode and row-deletion mode. Entering delete mode
        /// moves every column-area field to the filter area and records it in pfList, places SEC in
        /// the data area, and excludes MIKTAR values of 0. Leaving delete mode moves the recorded
        /// fields back, returns SEC to the filter area and clears the MIKTAR filter.
        /// </summary>
        void barCheckItemSatırSil_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (barCheckItemSatırSil.Checked)
            {
                // The caption names the mode the next click switches to. btnSSil is enabled only
                // in delete mode, and btnDelete only outside it.
                barCheckItemSatırSil.Caption = "Görünüm Modu";
                btnSSil.Enabled = true;
                btnDelete.Enabled = false;
                foreach (Control ctrl in panelDagitim.Controls)
                {
                    // Only controls whose exact type is PivotGridControl are changed; a subclass
                    // would not pass this check.
                    if (ctrl.GetType() == typeof(PivotGridControl))
                    {
                        foreach (PivotGridField item in ((PivotGridControl)ctrl).Fields)
                        {

                            if (item.Area == PivotArea.ColumnArea)
                            {
                                pfList.Add(item);
                                item.Area = PivotArea.FilterArea;
                            }

                            if (item.FieldName.Equals("SEC"))
                                item.Area = PivotArea.DataArea;

                            if (item.FieldName.Equals("MIKTAR"))
                                item.FilterValues.ValuesExcluded = new Object[] { 0 };
                        }
                    }
                }

            }
            else
            {
                barCheckItemSatırSil.Caption = "Silme Modu";
                btnSSil.Enabled = false;
                btnDelete.Enabled = true;
                foreach (Control ctrl in panelDagitim.Controls)
                {
                    if (ctrl.GetType() == typeof(PivotGridControl))
                    {
                        foreach (PivotGridField item in pfList)
                            item.Area = PivotArea.ColumnArea;

                        ((PivotGridControl)ctrl).Fields["SEC"].Area = PivotArea.FilterArea;
                        ((PivotGridControl)ctrl).Fields["MIKTAR"].FilterValues.Clear();

                    }
                }
            }
        }

        /// <summary>
        /// Collects the record IDs behind every row whose SEC cell is true, deletes them through
        /// the controller and reloads the distribution. Each checked cell is drilled down to its
        /// underlying records, and records with ID 0 are skipped. When nothing is collected, no
        /// delete or reload takes place.
        /// </summary>
        void btnSSil_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                foreach (Control ctrl in panelDagitim.Controls)
                {
                    if (ctrl.GetType() == typeof(PivotGridControl))
                    {

                        Funcs.showWaitForm("Satirlar siliniyor...");

                        List<Int64> drillDownIDListesi = new List<long>();
                        for (int i = 0; i < ((PivotGridControl)ctrl).Cells.RowCount; i++)
                        {
                            Object value = ((PivotGridControl)ctrl).Cells.GetCellInfo(((PivotGridControl)ctrl).Fields["SEC"].AreaIndex, i).Value;
                            // A cell holding an empty string is skipped before the bool cast,
                            // which would throw on it.
                            if (!value.Equals(String.Empty) && ((bool)value) == true)
                            {
                                PivotDrillDownDataSource drillDownDataSource = ((PivotGridControl)ctrl).Cells.GetCellInfo(((PivotGridControl)ctrl).Fields["SEC"].AreaIndex, i).CreateDrillDownDataSource();

                                for (int d = 0; d < drillDownDataSource.RowCount; d++)
                                {

                                    if ((Int64)drillDownDataSource.GetValue(d, "ID") != 0)
                                        drillDownIDListesi.Add((Int64)drillDownDataSource.GetValue(d, "ID"));
                                }
                            }

                        }

                        if (drillDownIDListesi.Count != 0)
                        {
                            _controller.ddetail_sil(drillDownIDListesi.ToArray());
                            Funcs.closeWaitForm();
                            // The wait form is replaced so that the reload shows its own message.
                            Funcs.showWaitForm("Dağıtım yenileniyor...");
                            loadDagitim(_controller._model1.getBaslik().ID);
                            Funcs.closeWaitForm();
                        }
                        else
                            Funcs.closeWaitForm();


                    }
                }
            }
            catch (Exception er)
            {
                Funcs.closeWaitForm();
                MessageBox.Show(er.Message, "HATA", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs after the WMS depot picker closes. Stock is updated only when secim is Secim.Tamam,
        /// for the depot in the picker's current row.
        /// </summary>
        void frmArabulwh_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (frmAraBul.secim == Secim.Tamam)
            {
                try
                {
                    Funcs.showWaitForm("Stoklar güncelleniyor...");
                    GENERIC_SURROGATE drm = frmAraBul.bs.Current as GENERIC_SURROGATE;
                    // When the current row's ID1 is null, 1 is sent instead.
                    Kullanici.Instance.Servisler.getDagitimClient().updateWmsWH(drm.ID1 != null ? (long)drm.ID1 : 1);
                    Funcs.closeWaitForm();
                }
                catch (Exception er)
                {
                    Funcs.closeWaitForm();
                    MessageBox.Show(er.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
      

        /// <summary>
        /// The action depends on prj. For EREN, a WMS depot is picked from a list first. For INCI,
        /// updateWms runs straight away. Any other value does nothing.
        /// </summary>
        void btnDepoGuncelle_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (prj == "EREN")
            {
                Funcs.showWaitForm("İşlem yapılıyor");

                frmAraBul.Text = "WMS Depo Listesi";
                GENERIC_SURROGATE[] arr;
                try
                {
                    arr = Giris.Kullanici.Instance.Servisler.getDagitimClient().getWmsList();
                }
                catch (Exception er)
                {
                    Funcs.closeWaitForm();
                    MessageBox.Show(er.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                frmAraBul.bs.DataSource = arr;
                frmAraBul.gridControl1.DataSource = frmAraBul.bs;

                // Only the STRVAL1 and STRVAL2 columns stay visible, shown as depot code then
                // depot name. Every other column is hidden.
                for (int i = 0; i < frmAraBul.gridView1.Columns.Count; i++)
                {

                    if (frmAraBul.gridView1.Columns[i].Name == "colSTRVAL1")
                    {
                        frmAraBul.gridView1.Columns[i].VisibleIndex = 0;
                        frmAraBul.gridView1.Columns[i].Visible = true;
                        frmAraBul.gridView1.Columns[i].Width = 60;
                        frmAraBul.gridView1.Columns[i].Caption = "DEPO KODU";
                    }

                    else if (frmAraBul.gridView1.Columns[i].Name == "colSTRVAL2")
                    {
                        frmAraBul.gridView1.Columns[i].VisibleIndex = 1;
                        frmAraBul.gridView1.Columns[i].Visible = true;
                        frmAraBul.gridView1.Columns[i].Width = 150;
                        frmAraBul.gridView1.Columns[i].Caption = "DEPO ADI";
                    }

                    else
                        frmAraBul.gridView1.Columns[i].Visible = false;
                }

                // frmAraBul is the same instance on every click, so the handler is taken off before
                // it is subscribed again, and runs once per close.
                frmAraBul.FormClosed -= frmArabulwh_FormClosed;
                frmAraBul.FormClosed += frmArabulwh_FormClosed;
                frmAraBul.ShowDialog();
                // The wait form opened before the dialog is closed only after ShowDialog returns,
                // which is after the FormClosed handler has run.
                Funcs.closeWaitForm();
            }

            if (prj == "INCI")
            {
                Funcs.showWaitForm("İşlem yapılıyor");
                try
                {
                    Kullanici.Instance.Servisler.getDagitimClient().updateWms();
                    Funcs.closeWaitForm();
                }
                catch (Exception er)
                {
                    Funcs.closeWaitForm();
                    MessageBox.Show(er.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }






        }

        

        /// <summary>
        /// Opens the order form modeless, so the distribution form stays usable while the order
        /// form is open.
        /// </summary>
        void btnSiparis_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ZalveRel.Moduller.MDagitim.Forms.FrmDagitimSiparis frmSiparis = new ZalveRel.Moduller.MDagitim.Forms.FrmDagitimSiparis();
            frmSiparis.Show();
        }
    }
}
