using System.Data.Entity;
using EltevanEntityLibrary.Repositories;

namespace EltevanEntityLibrary.UnitOfWorks
{
    /// <summary>
    /// Hands out repositories over one context and saves their changes together.
    /// </summary>
    public class UnitOfWork
    {
        private readonly DbContext context;

        public UnitOfWork(DbContext context)
        {
            this.context = context;
        }

        public Repository<T> getRepository<T>() where T : class => new Repository<T>(context);

        public int SaveChanges() => context.SaveChanges();
    }
}
