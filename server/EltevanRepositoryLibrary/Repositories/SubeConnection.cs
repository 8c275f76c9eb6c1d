/*
 * Reads store rows and maps them into RENVAREN_SUBE_S through one shared projection, Subeler, so
 * single lookups and company lists come back in the same shape.
 */
using System.Collections.Generic;
using System.Linq;
using EltevanEntityLibrary.Repositories;
using EltevanEntitiyLibrarySc;
using EltevanSurrogateLibrary.Dagitim;
using EltevanSurrogateLibrary.Genel;

namespace EltevanRepositoryLibrary.Repositories
{
    /// <summary>
    /// Branches (stores): one branch, its identifiers, and the branches that supply it.
    /// </summary>
    public class SubeConnection
    {
        private readonly DataPortEntitiesSc db;

        public SubeConnection(DataPortEntitiesSc db)
        {
            this.db = db;
        }

        /// <summary>
        /// Gives null when no store has this id.
        /// </summary>
        public RENVAREN_SUBE_S GetOneSube(long id) => Subeler(db.STORE.Where(s => s.ID == id)).FirstOrDefault();

        /// <summary>
        /// The repository works on this same context, so its Add and Remove reach the database only
        /// when that context's SaveChanges runs.
        /// </summary>
        public Repository<RENVAREN_SUBE_TANIMLAYICI> GetSubeTanimlayiciRepository() => new Repository<RENVAREN_SUBE_TANIMLAYICI>(db);

        /// <summary>
        /// The other open stores of the branch's (p.ID1) company: those its costs can be shared with.
        /// </summary>
        public IEnumerable<RENVAREN_SUBE_S> GetDistributorCostCenter(GENERIC_SURROGATE p)
        {
            long? companyId = db.STORE.Where(s => s.ID == p.ID1).Select(s => s.COMPANY_ID).FirstOrDefault();
            // Leaves out the branch itself and every store whose CLOSED is not 0.
            return Subeler(db.STORE.Where(s => s.COMPANY_ID == companyId && s.ID != p.ID1 && s.CLOSED == 0)).ToList();
        }

        /// <summary>
        /// ToList runs the query before mapping, so the projection runs in memory; null brand,
        /// region, type, sales organisation and default warehouse ids become 0.
        /// </summary>
        private static IEnumerable<RENVAREN_SUBE_S> Subeler(IQueryable<STORE> stores) =>
            stores.ToList().Select(s => new RENVAREN_SUBE_S
            {
                ID = (int)s.ID, CODE = s.CODE, CODE3 = s.CODE3, SUBE_ADI = s.NAME, CLOSED = s.CLOSED,
                STOREBRAND_ID = s.STOREBRAND_ID ?? 0, REGION_ID = s.REGION_ID ?? 0, STORETYPE_ID = s.STORETYPE_ID ?? 0,
                SALESORG_ID = s.SALESORG_ID ?? 0, WH_ID = s.DEFAULT_WH_ID ?? 0
            });
    }
}
