using System.Linq;
using ControllerLib.Base;
using EltevanEntitiyLibrarySc;

namespace ElroNor
{
    // The distribution screen's merge window: the distributions not yet sent to the ERP, and the merge
    // of some of them into one.
    public partial class DagitimOperasyonlariN : BaseDbControllerWithUser
    {
        /// <summary>
        /// The distribution headers not yet approved for the ERP.
        /// </summary>
        public DST_MASTER[] getDstMasterList() => dpe.DST_MASTER.Where(m => m.ERP_ONAY != true).ToArray();

        /// <summary>
        /// Merges the distributions into the first of ids: the lines of the others go under its header
        /// and their headers are removed.
        /// </summary>
        public void dagitimlariBirlestir(long[] ids)
        {
            long ilk = ids[0];
            foreach (var d in dpe.DST_DETAIL.Where(d => ids.Contains(d.MASTER_ID) && d.MASTER_ID != ilk).ToList())
                d.MASTER_ID = ilk;
            dpe.DST_MASTER.RemoveRange(dpe.DST_MASTER.Where(m => ids.Contains(m.ID) && m.ID != ilk).ToList());
            dpe.SaveChanges();
        }
    }
}
