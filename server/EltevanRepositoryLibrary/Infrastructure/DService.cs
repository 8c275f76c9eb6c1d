using EltevanEntitiyLibrarySc;

namespace EltevanRepositoryLibrary.Infrastructure
{
    /// <summary>
    /// All services: the data services and the SAP ones.
    /// </summary>
    public class DService
    {
        public DService(DataPortEntitiesSc db)
        {
            DServices = new DServices(db);
        }

        public DServices DServices { get; }
        public SapServices SapServices { get; } = new SapServices();
    }
}
