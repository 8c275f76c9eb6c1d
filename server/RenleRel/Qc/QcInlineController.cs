/*
 * Keeps inline QC records as a master row with a list of detail rows, and stamps each new master
 * with the user id given to the constructor. insert and update rebuild the details from the
 * caller's list, keeping only DESCRIPTION and pointing each row at the master's ID, so any other
 * fields sent with a detail are dropped. delete removes details and then the master with raw SQL.
 */
using System.Linq;
using ControllerLib.Base;
using EltevanEntitiyLibrarySc;
using EltevanSurrogateLibrary.TedarikZinciri;

namespace RenleRel.Qc
{
    public class QcInlineController : BaseDbControllerWithUser
    {
        /// <summary>
        /// user_id is held by the base class and read by insert.
        /// </summary>
        public QcInlineController(int user_id) : base(user_id)
        {
        }

        public QC_INLINE_MASTER[] getMaster()
        {
            return dpeSc.QC_INLINE_MASTER.Select(p => p).ToArray();
        }
        public INLINE_S get(long id)
        {
            var returnValue = new INLINE_S();
            returnValue.master = dpeSc.QC_INLINE_MASTER.Where(p => p.ID == id).FirstOrDefault();
            returnValue.details = dpeSc.QC_INLINE_DETAIL.Where(p => p.MASTER_ID == id).ToList();
            return returnValue;
        }

        public void update(INLINE_S newRecord)
        {
            // The master must already exist, and only these five fields are copied onto the
            // tracked row.
            var master = dpeSc.QC_INLINE_MASTER.Where(p => p.ID == newRecord.master.ID).FirstOrDefault();
            master.TARIH = newRecord.master.TARIH;
            master.OPTION_ID = newRecord.master.OPTION_ID;
            master.SAFHA_ID = newRecord.master.SAFHA_ID;
            master.SEZON_ID = newRecord.master.SEZON_ID;
            master.TEDARIKCI_ID = newRecord.master.TEDARIKCI_ID;

            newRecord.details = newRecord.details.Select(p => new QC_INLINE_DETAIL()
            {
                MASTER_ID = newRecord.master.ID,
                DESCRIPTION = p.DESCRIPTION
            }).ToList();

            // The old details are marked for removal and the new ones added, so both changes
            // commit together in the next SaveChanges.
            dpeSc.QC_INLINE_DETAIL.RemoveRange(dpeSc.QC_INLINE_DETAIL.Where(x => x.MASTER_ID == newRecord.master.ID));
            dpeSc.QC_INLINE_DETAIL.AddRange(newRecord.details);
            dpeSc.SaveChanges();
        }

        public void insert(INLINE_S newRecord)
        {
            var master = new QC_INLINE_MASTER()
            {
                OPTION_ID = newRecord.master.OPTION_ID,
                SAFHA_ID = newRecord.master.SAFHA_ID,
                SEZON_ID = newRecord.master.SEZON_ID,
                TARIH = newRecord.master.TARIH,
                TEDARIKCI_ID = newRecord.master.TEDARIKCI_ID,
                USER_ID=user_id
            };
            dpeSc.QC_INLINE_MASTER.Add(master);
            // This first save gives master its ID, which each detail needs as MASTER_ID, and the
            // second save writes the details.
            dpeSc.SaveChanges();
            var detail = newRecord.details.Select(p => new QC_INLINE_DETAIL()
            {
                MASTER_ID = master.ID,
                DESCRIPTION = p.DESCRIPTION
            }).ToList();
            dpeSc.QC_INLINE_DETAIL.AddRange(detail);
            dpeSc.SaveChanges();
        }

        public void delete(long id)
        {
            // Details are removed first, so that no row still points at the master when it is
            // deleted.
            string query = "delete from QC_INLINE_DETAIL where Master_Id = " + id.ToString();
            dpe.Database.ExecuteSqlCommand(query);
            query = "delete from QC_INLINE_MASTER where Id=" + id.ToString();
            dpe.Database.ExecuteSqlCommand(query);
            dpe.SaveChanges();
        }
    }
}
