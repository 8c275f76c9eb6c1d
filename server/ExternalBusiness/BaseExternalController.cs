#region Ekstern namespace'leri
using ControllerLib.Base;
using EltevanEntityLibrary.Repositories;
using EltevanEntityLibrary.UnitOfWorks;
using EltevanEntitiyLibrarySc;
using System.Linq;
#endregion

namespace ExternalBusiness
{
    /// <summary>
    /// Sistemin harici kısımlarına erişmek için kullanılan controller sınıfı
    /// </summary>
    public abstract class BaseExternalController : BaseDbControllerWithUser
    {
        /// <summary>
        /// Kullanıcının ilişkili olduğu tedarikçi
        /// </summary>
        protected long supplierId;

        /// <summary>
        /// Sınıfın kurucusu
        /// </summary>
        /// <param name="user_id">İşlemi yapan kullanıcı</param>
        public BaseExternalController(int user_id) : base(user_id){

            // Runs after the base constructor, so dpeSc and company_id are already set. supplierId
            // is read from the user's ATTRIBUTE1 column and stays 0 if no user matches.
            var repo = new Repository<USER>(dpeSc);
            supplierId = repo.SearchFor(x => x.ID == user_id).Select(p => p.ATTRIBUTE1).FirstOrDefault();

            // A company_id of 0 means none was set, so the supplier's company is used instead.
            if (company_id == 0)
            {
                var supplier = UOWSc.getRepository<SUPPLIER>().getAll().Where(sub => sub.ID == supplierId).FirstOrDefault();
                // No supplier match leaves company_id at 0.
                company_id = supplier != null ? (int)supplier.COMPANY_ID.Value : 0;
            }

        }
    }
}
