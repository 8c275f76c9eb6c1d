using EltevanRepositoryLibrary.Repositories;

namespace EltevanRepositoryLibrary.Infrastructure
{
    /// <summary>
    /// The SAP side: the structures it takes.
    /// </summary>
    public class SapServices
    {
        public DagitimEntity DagitimEntity { get; } = new DagitimEntity();
    }
}
