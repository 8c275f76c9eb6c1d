using System.Collections.Generic;
using System.Linq;
using EltevanEntitiyLibrarySc;

namespace EltevanRepositoryLibrary.Repositories
{
    /// <summary>
    /// The warehouses: the one at a warehouse location, and all of them.
    /// </summary>
    public class DistributionConnection
    {
        private readonly DataPortEntitiesSc db;

        public DistributionConnection(DataPortEntitiesSc db)
        {
            this.db = db;
        }

        public WAREHOUSE GetLocationWh(long whLocationId) => db.WAREHOUSE.Where(w => w.WH_LOCATION_ID == whLocationId).FirstOrDefault();

        public List<WAREHOUSE> GetListWh() => db.WAREHOUSE.ToList();
    }
}
