using System;
using System.Data;
using CalmeVel.EltevanServiceReferenceCL;
using ZalveRel.Moduller.MButce.ButceTable.CalcFields;

namespace ZalveRel.Moduller.MButce.ButceTable
{
    // The sheet of a budget: start takes the budget, fill copies its figure table in and raises
    // afterLoad.
    public class ButceTableExcel : IDisposable
    {
        public event Action afterLoad;

        private Butce butce;
        private DataTable sayfa;

        public void start(FormulDurum formulDurum, Butce butce, int REV_PARAM_GRUP_ID)
        {
            this.butce = butce;
        }

        public void fill(DataTable table, int maxDuzey, FormulDurum formulDurum, ButceGirisModu mod, int REV_PARAM_GRUP_ID, int REV_PARAM_GRUP_GRUP_ID)
        {
            sayfa = table.Copy();
            afterLoad?.Invoke();
        }

        public void Dispose()
        {
            sayfa?.Dispose();
            sayfa = null;
            butce = null;
        }
    }
}
