using EltevanEntitiyLibrarySc;
using EltevanRepositoryLibrary.Repositories;

namespace EltevanRepositoryLibrary.Infrastructure
{
    /// <summary>
    /// The store-side records, on one context.
    /// </summary>
    public class DMarket
    {
        public DMarket(DataPortEntitiesSc db)
        {
            TransferDetayN = new TransferDetayN(db);
        }

        public TransferDetayN TransferDetayN { get; }
    }
}
