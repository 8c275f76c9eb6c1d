/*
 * Setting ButceNo does the whole load at once. It fetches revision revizyonNo of that budget and
 * raises onLoaded, then builds a BDataTable from it and raises onbdtLoaded with that table and the
 * two REV_PARAM fields. Handlers and those fields must therefore be set beforehand. Dispose drops
 * the budget and disposes the table.
 */
using System;
using CalmeVel.EltevanServiceReferenceCL;
using ZalveRel.Moduller.Giris;
using ZalveRel.Moduller.MButce.ButceTable;
using ZalveRel.Moduller.MButce.ButceTable.CalcFields;

namespace ZalveRel.Moduller.MButce
{
    // Loads a budget revision from the budget service when ButceNo is set: onLoaded gets the budget,
    // then onbdtLoaded its figures as a table.
    public class ButceIslem : IDisposable
    {
        public delegate void ButceYuklendi(Butce butce);
        public delegate void BdtYuklendi(BDataTable bdt, FormulDurum formulDurum, int REV_PARAM_GRUP_ID, int REV_PARAM_GRUP_GRUP_ID);

        public event ButceYuklendi onLoaded;
        public event BdtYuklendi onbdtLoaded;

        public int REV_PARAM_GRUP_ID;
        public int REV_PARAM_GRUP_GRUP_ID;
        private FormulDurum formulDurum;
        private readonly int revizyonNo;
        private int butceNo;
        private Butce butce;
        private BDataTable bdt;

        public ButceIslem(int revizyonNo)
        {
            this.revizyonNo = revizyonNo;
        }

        public int ButceNo
        {
            get { return butceNo; }
            set
            {
                butceNo = value;
                // A new budget client is made on each set, and a service failure escapes the
                // setter before either event is raised.
                butce = Kullanici.Instance.Servisler.getButceClient().getButce(butceNo, revizyonNo, false, 0);
                onLoaded?.Invoke(butce);
                bdt = new BDataTable(butce);
                onbdtLoaded?.Invoke(bdt, formulDurum, REV_PARAM_GRUP_ID, REV_PARAM_GRUP_GRUP_ID);
            }
        }

        public void Dispose()
        {
            butce = null;
            bdt?.Dispose();
            bdt = null;
        }
    }
}
