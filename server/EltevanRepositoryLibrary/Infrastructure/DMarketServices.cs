using EltevanRepositoryLibrary.Repositories;

namespace EltevanRepositoryLibrary.Infrastructure
{
    /// <summary>
    /// The services of the store screens.
    /// </summary>
    public class DMarketServices
    {
        public TransferDetayService TransferDetayService { get; } = new TransferDetayService();
    }
}
