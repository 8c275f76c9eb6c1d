/*
 * Imports a distribution sheet from Excel into the distribution service, and exports the current
 * distributions to a cancellation grid. On import, a hidden Excel instance reads the contiguous
 * block starting at A1 of the first worksheet. The block is converted to a jagged array and sent
 * to importDst, and the returned strings are shown as lines in FrmImport. On export, the
 * definition cache is first filled for a fixed set of definition ids. Each entry of dagitimlar is
 * then mapped to a DST_DETAIL_S through getTanim2 lookups and opened in FrmTanimForm.
 */
using Excel = Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using ZalveRel.Moduller.MDagitim.MVC.Model;
using ZalveRel.Moduller.Tanimlar.GenelTanimFormu;
using ZalveRel.PeraPivot.Temp;
using CalmeVel.EltevanServiceReferenceCL;

namespace ZalveRel.Moduller.MDagitim.MVC.View
{
    public partial class FrmDagitim : XtraForm,Controller.IDagitimView
    {
        private void btDgtAktar_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            // If the dialog is cancelled, nothing else runs and no Excel instance is created.
            DialogResult dr = ofd.ShowDialog();
            if (dr == DialogResult.OK)
            {
                Excel.Application app = new Excel.Application();
                Excel.Workbooks workbooks = app.Workbooks;
                Excel.Range sheetRange = null;
                Excel.Workbook workbook = null;
                Excel.Worksheet aSheet = null;

                try
                {
                    // Hiding Excel and suppressing alerts keeps the automation from showing
                    // windows or prompts during the read.
                    app.Visible = false;
                    app.ScreenUpdating = false;
                    app.DisplayAlerts = false;
                    Funcs.showWaitForm("Dağıtım aktarılıyor...");
                    workbook = workbooks.Open(ofd.FileName);



                    aSheet = workbook.Worksheets[1];
                    sheetRange = aSheet.Range["A1"];
                    // Moving right and then down from A1 finds the last contiguous header column,
                    // then the last filled row in that column. For example, headers A1 to D1 with
                    // column D filled to row 50 give "D50" and the range A1:D50.
                    sheetRange = sheetRange.End[Excel.XlDirection.xlToRight];
                    sheetRange = sheetRange.End[Excel.XlDirection.xlDown];
                    // Address[false, false] gives the relative form, such as D50 without dollar
                    // signs, so it can be passed to Range.
                    var lastCell = sheetRange.Address[false, false];

                    sheetRange = aSheet.Range["A1", lastCell];
                    // Value2 of a multi-cell range is a two-dimensional array indexed from 1, in
                    // rows by columns.
                    object[,] data = (object[,])sheetRange.Value2;
                    Funcs f = new Funcs();
                    
                    object[][] dataList = f.ToJaggedArray(data);
                    // The service returns one string per message, and each string becomes one line
                    // of the memo.
                    string[] hatalar = kullanici.Servisler.getDagitimClient().importDst(dataList);

                    FrmImport f2 = new FrmImport();
                    f2.memoHata.Lines = hatalar;
                    f2.ShowDialog();
                }
                finally
                {
                    // The wait form is closed in finally, so it also disappears when the import
                    // throws.
                    Funcs.closeWaitForm();
                    sheetRange = null;
                    if (workbook != null && app != null)
                    {
                        // The workbook is closed and its COM references released before Quit, so
                        // that Excel can end its process.
                        workbook.Close();
                        Marshal.ReleaseComObject(aSheet);
                        Marshal.ReleaseComObject(workbook);
                        app.Quit();
                    }
                    app = null;
                }
            }
        }

        private void barButtonItem1_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            List<int> tanimlar = new List<int>();
            tanimlar.Add(205); // model adı
            tanimlar.Add(207); // brand
            tanimlar.Add(102); // renk
            tanimlar.Add(202); // beden
            tanimlar.Add(203); // style_code
            tanimlar.Add(217); // stil_adı
            tanimlar.Add(220); // birim
            tanimlar.Add(229);// gctype adı
            tanimlar.Add(100); // store_code
            tanimlar.Add(228); // kol boyu
            tanimlar.Add(206); // Buyer
            tanimlar.Add(224); // periyot
            tanimlar.Add(209); // class name
            tanimlar.Add(218); // kumaş türü
            tanimlar.Add(230); // makbuz durumu
            tanimlar.Add(231);//bitis periyodu
            tanimlar.Add(232);//hierarchy grup
            tanimlar.Add(233);//yaka tarzı
            tanimlar.Add(234);//parça
            tanimlar.Add(235);//dst model adı
            // The cache is loaded for all listed ids before the Select, because every getTanim2
            // call below reads from it.
            TableLinkTanimCaches.Instance.tanimIdyeGoreCache(tanimlar.ToArray());

            // Both store names use definition 100, with K_DEPO_ID as the source and H_DEPO_ID as
            // the target. Rows are filtered only after mapping, keeping DEL_QTY greater than 0.
            List<DST_DETAIL_S> export = dagitimlar.Select(p => new DST_DETAIL_S
            {
                
                DEL_QTY = p.DEL_QTY,
                DEL_REASON = p.DEL_REASON.ToString(),
                MODEL_NAME = TableLinkTanimCaches.Instance.getTanim2(235, p.STYLE_ID),
                MAINGROUP_CODE = TableLinkTanimCaches.Instance.getTanim2(232, p.MAINGROUP_ID),
                BRAND = TableLinkTanimCaches.Instance.getTanim2(207, p.BRAND_ID),
                COLOR_CODE = TableLinkTanimCaches.Instance.getTanim2(102, p.RENK_ID),
                SIZE_CODE = TableLinkTanimCaches.Instance.getTanim2(202, p.SIZE_ID),
                STYLE_CODE = TableLinkTanimCaches.Instance.getTanim2(203, p.STYLE_ID),
                STYLE_NAME = TableLinkTanimCaches.Instance.getTanim2(217, p.STYLE_ID),
                SOURCE_STORE_NAME = TableLinkTanimCaches.Instance.getTanim2(100, p.K_DEPO_ID),
                TARGET_STORE_NAME = TableLinkTanimCaches.Instance.getTanim2(100, p.H_DEPO_ID),
            }).Where(x => x.DEL_QTY > 0).ToList();

            FrmTanimForm form = new FrmTanimForm(new DagitimIptalGrid(export));
            // Show is non-modal, so the grid stays open while this form is used.
            form.Show();
        }

        private void FrmDagitim_Load(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // The designer components are disposed only on explicit disposal and not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
