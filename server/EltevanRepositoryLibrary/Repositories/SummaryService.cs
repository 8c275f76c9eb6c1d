/*
 * Looks up ENUM_MASTER records on the shared context by a condition the caller supplies.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using EltevanEntitiyLibrarySc;

namespace EltevanRepositoryLibrary.Repositories
{
    /// <summary>
    /// Lookups of the summaries.
    /// </summary>
    public class SummaryService
    {
        private readonly DataPortEntitiesSc db;

        public SummaryService(DataPortEntitiesSc db)
        {
            this.db = db;
        }

        /// <summary>
        /// The expression becomes part of the query; the result is the first match, or null when
        /// none matches.
        /// </summary>
        public ENUM_MASTER GetEnumHead(Expression<Func<ENUM_MASTER, bool>> kosul) => db.ENUM_MASTER.Where(kosul).FirstOrDefault();
    }
}
