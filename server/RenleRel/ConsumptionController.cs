using System.Collections.Generic;
using System.Linq;
using ControllerLib.Base;
using EltevanEntitiyLibrarySc;
using EltevanSurrogateLibrary.TedarikZinciri;

namespace RenleRel
{
    /// <summary>
    /// A supplier's consumption of a season: one CONSUMPTION_MASTER row, with a quantity per option in
    /// CONSUMPTION_DETAIL.
    /// </summary>
    public class ConsumptionController : BaseDbControllerWithUser
    {
        public ConsumptionController(int user_id) : base(user_id)
        {
        }

        public IEnumerable<CONSUMPTION_DETAIL_S> fill(long SEASON_ID, long supplierId)
        {
            return (from d in dpeSc.CONSUMPTION_DETAIL
                    join m in dpeSc.CONSUMPTION_MASTER on d.MASTER_ID equals m.ID
                    where m.SEASON_ID == SEASON_ID && m.SUPPLIER_ID == supplierId
                    select new CONSUMPTION_DETAIL_S { OPTION_ID = d.OPTION_ID, QUANTITY = d.QUANTITY }).ToList();
        }

        /// <summary>
        /// Writes a new master with its details; returns the master's id.
        /// </summary>
        public long insert(CONSUMPTION_S record)
        {
            var master = new CONSUMPTION_MASTER { SUPPLIER_ID = record.MASTER.SUPPLIER_ID, SEASON_ID = record.MASTER.SEASON_ID };
            dpeSc.CONSUMPTION_MASTER.Add(master);
            dpeSc.SaveChanges();
            dpeSc.CONSUMPTION_DETAIL.AddRange(record.DETAILS.Select(p => new CONSUMPTION_DETAIL { MASTER_ID = master.ID, OPTION_ID = p.OPTION_ID, QUANTITY = p.QUANTITY }));
            dpeSc.SaveChanges();
            return master.ID;
        }

        /// <summary>
        /// Replaces the details of the supplier's master for the season; returns the master's id.
        /// </summary>
        public long updateBatch(CONSUMPTION_S record)
        {
            var master = dpeSc.CONSUMPTION_MASTER.Where(p => p.SUPPLIER_ID == record.MASTER.SUPPLIER_ID && p.SEASON_ID == record.MASTER.SEASON_ID).First();
            dpeSc.CONSUMPTION_DETAIL.RemoveRange(dpeSc.CONSUMPTION_DETAIL.Where(p => p.MASTER_ID == master.ID));
            dpeSc.CONSUMPTION_DETAIL.AddRange(record.DETAILS.Select(p => new CONSUMPTION_DETAIL { MASTER_ID = master.ID, OPTION_ID = p.OPTION_ID, QUANTITY = p.QUANTITY }));
            dpeSc.SaveChanges();
            return master.ID;
        }
    }
}
