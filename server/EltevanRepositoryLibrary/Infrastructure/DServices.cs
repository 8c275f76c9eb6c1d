/*
 * Bundles the services a controller uses. Four of them share the context passed in, while
 * RfcService and DMarketServices take no context and are created with the bundle.
 */
using EltevanEntitiyLibrarySc;
using EltevanRepositoryLibrary.Repositories;

namespace EltevanRepositoryLibrary.Infrastructure
{
    /// <summary>
    /// The data services a controller works through, all on one context.
    /// </summary>
    public class DServices
    {
        public DServices(DataPortEntitiesSc db)
        {
            SubeConnection = new SubeConnection(db);
            MarketConnection = new MarketConnection(db);
            SeasonConnection = new SeasonConnection(db);
            SummaryService = new SummaryService(db);
        }

        public SubeConnection SubeConnection { get; }
        public MarketConnection MarketConnection { get; }
        public SeasonConnection SeasonConnection { get; }
        public SummaryService SummaryService { get; }
        /// <summary>
        /// These two are made fresh for each DServices and do not depend on db.
        /// </summary>
        public RfcService RfcService { get; } = new RfcService();
        public DMarketServices DMarketServices { get; } = new DMarketServices();
    }
}
