using System.Linq;
using EltevanEntitiyLibrarySc;

namespace EltevanRepositoryLibrary.Repositories
{
    /// <summary>
    /// Where a store keeps its goods: its warehouse location.
    /// </summary>
    public class MarketConnection
    {
        private readonly DataPortEntitiesSc db;

        public MarketConnection(DataPortEntitiesSc db)
        {
            this.db = db;
        }

        public STORE_WH_LOCATION GetWhLocation(long storeId) => db.STORE_WH_LOCATION.Where(l => l.STORE_ID == storeId).FirstOrDefault();
    }
}
