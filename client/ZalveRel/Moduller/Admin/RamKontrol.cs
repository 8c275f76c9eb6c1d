/*
 * Logs managed heap size in whole megabytes to an admin log form at each stage of loading budget
 * 161 and building its Excel table, then again after disposing both. butceRamKontrol clears the
 * log and attaches the load handlers. The bdt handler creates and fills ButceTableExcel, and
 * disposetest releases the objects and forces collections between readings.
 */
using System;
using ZalveRel.Global;
using ZalveRel.Moduller.MButce.ButceTable;
using ZalveRel.Moduller.MButce.ButceTable.CalcFields;
using ZalveRel.Moduller.MButce;
using CalmeVel.EltevanServiceReferenceCL;
using Excel = Microsoft.Office.Interop.Excel;

namespace ZalveRel.Moduller.Admin
{
    public class RamKontrol
    {
        FrmAdminMemoLog adminlog = new FrmAdminMemoLog();
        ButceIslem butceIslem = new ButceIslem(0);
        public ButceTableExcel butcetableExcel;
        /// <summary>
        /// Handlers are attached before ButceNo is set, so any load event that assignment raises is
        /// logged.
        /// </summary>
        public void butceRamKontrol()
        {
            
            adminlog.Show();
            adminlog.TopMost = true;
            adminlog.richTextBox1.Text = "";
            // GetTotalMemory(false) reads the heap without forcing a collection; integer division
            // truncates, so 157,286,400 bytes shows as 150 MB.
            adminlog.richTextBox1.Text += string.Format("{0} KULLANILAN RAM:{1} MB \r\n", DateTime.Now, GC.GetTotalMemory(false) / 1024 / 1024);
            butceIslem.onLoaded += butceIslem_onLoaded;
            butceIslem.onbdtLoaded += butceIslem_onbdtLoaded;
            butceIslem.ButceNo = 161;
        }
        void butceIslem_onbdtLoaded(BDataTable bdt, FormulDurum formulDurum, int REV_PARAM_GRUP_ID, int REV_PARAM_GRUP_GRUP_ID)
        {
            adminlog.richTextBox1.Text += string.Format("{0} KULLANILAN RAM:{1} MB bdt \r\n", DateTime.Now, GC.GetTotalMemory(false) / 1024 / 1024);
            butcetableExcel = new ButceTableExcel();
            butcetableExcel.afterLoad += butcetableExcel_afterLoad;
            // Both start and fill run inside the event that delivers the loaded table.
            butcetableExcel.start(formulDurum, bdt.getButce(), butceIslem.REV_PARAM_GRUP_ID);
            butcetableExcel.fill(bdt.getTable(), bdt.maxDuzey, formulDurum, ButceGirisModu.DEGER, REV_PARAM_GRUP_ID, REV_PARAM_GRUP_GRUP_ID);
        }

        void butceIslem_onLoaded(CalmeVel.EltevanServiceReferenceCL.Butce butce)
        {
            adminlog.richTextBox1.Text += string.Format("{0} KULLANILAN RAM:{1} MB butceIslem.ButceNo \r\n", DateTime.Now, GC.GetTotalMemory(false) / 1024 / 1024);
        }
        public void disposetest()
        {
            adminlog.richTextBox1.Text += string.Format("{0} ==============\r\n", DateTime.Now, "" + GC.GetTotalMemory(false) / 1024 / 1024);
            butceIslem.onLoaded -= butceIslem_onLoaded;
            butceIslem.Dispose();
            // Collecting before each reading makes it show the memory left after disposal rather
            // than garbage not yet collected.
            GC.Collect();
            adminlog.richTextBox1.Text += string.Format("{0}  KULLANILAN RAM:{1} MB butceIslem.dispose \r\n", DateTime.Now, GC.GetTotalMemory(false) / 1024 / 1024);
            // butcetableExcel exists only after the bdt event has run.
            if (butcetableExcel != null)
                butcetableExcel.Dispose();
            GC.Collect();
            adminlog.richTextBox1.Text += string.Format("{0}  KULLANILAN RAM:{1} MB excel \r\n", DateTime.Now, GC.GetTotalMemory(false) / 1024 / 1024);
        }

        void butcetableExcel_afterLoad()
        {
            adminlog.richTextBox1.Text += string.Format(DateTime.Now.ToString() + " KULLANILAN RAM:{0} MB  EXEL  \r\n", GC.GetTotalMemory(false) / 1024 / 1024);
        }
    }
}
