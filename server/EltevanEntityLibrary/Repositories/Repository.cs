using System;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;

namespace EltevanEntityLibrary.Repositories
{
    /// <summary>
    /// Reads and changes one table of a context; the changes are written by the context's SaveChanges.
    /// </summary>
    public class Repository<T> where T : class
    {
        private readonly DbSet<T> set;

        public Repository(DbContext context)
        {
            set = context.Set<T>();
        }

        public IQueryable<T> getAll() => set;

        public IQueryable<T> SearchFor(Expression<Func<T, bool>> predicate) => set.Where(predicate);

        public IQueryable<T> GetWhere(Expression<Func<T, bool>> predicate) => set.Where(predicate);

        public void Add(T entity) => set.Add(entity);

        public void Remove(T entity) => set.Remove(entity);
    }
}
