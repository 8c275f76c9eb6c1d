/*
 * Groups the distribution and parameter lookups over one DataPortEntitiesSc, so their reads share
 * the same context.
 */
using EltevanEntitiyLibrarySc;
using EltevanRepositoryLibrary.Repositories;

namespace EltevanRepositoryLibrary.Infrastructure
{
    /// <summary>
    /// The distribution and parameter lookups, on one context.
    /// </summary>
    public class DOperations
    {
        /// <summary>
        /// Both connections receive the same db and only keep it.
        /// </summary>
        public DOperations(DataPortEntitiesSc db)
        {
            DistributionConnection = new DistributionConnection(db);
            ParameterConnection = new ParameterConnection(db);
        }

        public DistributionConnection DistributionConnection { get; }
        public ParameterConnection ParameterConnection { get; }
    }
}
