using System;
using System.Data;
using CalmeVel.EltevanServiceReferenceCL;

namespace ZalveRel.Moduller.MButce.ButceTable
{
    // A budget's figures as a table: one row a figure (row, period, value, amount); maxDuzey is the
    // number of the budget's levels.
    public class BDataTable : IDisposable
    {
        private Butce butce;
        private DataTable table = new DataTable();
        public int maxDuzey;

        public BDataTable(Butce butce)
        {
            this.butce = butce;
            maxDuzey = butce.hiyerarsi?.Length ?? 0;
            table.Columns.Add("DETAY_SIRA_ID", typeof(int));
            table.Columns.Add("DETAY_DONEM_SIRA_ID", typeof(int));
            table.Columns.Add("DEGERLER_ID", typeof(int));
            table.Columns.Add("DEGER", typeof(double));
            foreach (var r in butce.rakamlar ?? new RENVAREN_BUTCE_DETAY_BIRIM[0])
                table.Rows.Add(r.DETAY_SIRA_ID, r.DETAY_DONEM_SIRA_ID, r.DEGERLER_ID, r.DEGER);
        }

        public Butce getButce() => butce;

        public DataTable getTable() => table;

        public void Dispose()
        {
            table.Dispose();
            butce = null;
        }
    }
}
