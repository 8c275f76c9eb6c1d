/*
 * Reads and writes QC test-info masters and their detail rows, which point at a master through
 * MASTER_ID. Reads use LINQ on dpeSc, while writes mix dpeSc change tracking with raw SQL run
 * through dpe.Database. updateMaster deletes the master's details, so details survive an update
 * only if insertDetails is called afterwards with the full list.
 */
using System.Linq;
using System.Collections.Generic;
using ControllerLib.Base;
using EltevanEntitiyLibrarySc;
using EltevanSurrogateLibrary.TedarikZinciri;

namespace RenleRel.Qc
{
    public class QcInfoController : BaseDbController
    {
        public QC_TESTINFO_MASTER[] getMaster()
        {
            return dpeSc.QC_TESTINFO_MASTER.Select(p => p).ToArray();
        }

        public RENVAREN_QCINFO_S get(int id)
        {
            // When no master has this id, master is null, and details holds whatever rows carry
            // the id, which may be none.
            RENVAREN_QCINFO_S returnValue = new RENVAREN_QCINFO_S();
            returnValue.master = dpeSc.QC_TESTINFO_MASTER.Where(p => p.ID == id).FirstOrDefault();
            returnValue.details =dpeSc.QC_TESTINFO_DETAIL.Where(p => p.MASTER_ID == id).ToList();
            return returnValue;
        }

        public List<RENVAREN_QCINFO_DETAIL_S> getDetails()
        {
            return dpeSc.QC_TESTINFO_DETAIL.Select(
                p => new RENVAREN_QCINFO_DETAIL_S()
                {
                    ID=p.ID,
                    DETAIL_ID = p.DETAIL_ID,
                    MASTER_ID = p.MASTER_ID,
                    NAME=p.NAME,
                    DESCRIPTION=p.DESCRIPTION
                }
            ).ToList();
        }

        public void insertDetails(List<QC_TESTINFO_DETAIL> newRecord)
        {
            string query = "";
            List<object> parameters = new List<object>();
            foreach(var p in newRecord)
            {
                // The index grows by two per row. Row 0 uses {0},{1} and row 1 uses {2},{3}, and
                // these become command parameters for NAME and DESCRIPTION, while both ids go into
                // the text as numbers.
                int index = parameters.Count;
                query = query + "insert into QC_TESTINFO_DETAIL (Master_Id,DETAIL_ID,NAME,DESCRIPTION) Values(" + p.MASTER_ID.ToString() + "," + p.DETAIL_ID.ToString() + ",{" + index + "},{" + (index + 1) + "}) ;";
                parameters.Add(p.NAME ?? "");
                parameters.Add(p.DESCRIPTION ?? "");
            }
            // All rows go to the database in one command; an empty list has no command to send.
            if (query != "")
                dpe.Database.ExecuteSqlCommand(query, parameters.ToArray());
            dpe.SaveChanges();
        }

        public void updateMaster(QC_TESTINFO_MASTER newRecord)
        {
            // Only CODE and NAME are copied. The master's details are deleted at once through dpe,
            // before the tracked edit is saved on dpeSc.
            QC_TESTINFO_MASTER record = dpeSc.QC_TESTINFO_MASTER.Where(p => p.ID == newRecord.ID).FirstOrDefault();
            record.CODE = newRecord.CODE;
            record.NAME = newRecord.NAME;
            string query = "delete from QC_TESTINFO_DETAIL where Master_Id=" + newRecord.ID.ToString();
            dpe.Database.ExecuteSqlCommand(query);
            dpeSc.SaveChanges();
        }

        public long insertMaster (QC_TESTINFO_MASTER newRecord)
        {
            QC_TESTINFO_MASTER _new = new QC_TESTINFO_MASTER()
            {
                CODE = newRecord.CODE,
                NAME = newRecord.NAME
            };
            dpeSc.QC_TESTINFO_MASTER.Add(_new);
            dpeSc.SaveChanges();
            // ID holds the database-generated key only after SaveChanges.
            return _new.ID;
        }

        public void delete (long id)
        {
            string query = "delete from scm.QC_TESTINFO_DETAIL where Master_Id=" + id.ToString();
            dpe.Database.ExecuteSqlCommand(query);
            query = "delete from scm.QC_TESTINFO_MASTER where Id=" + id.ToString();
            dpe.Database.ExecuteSqlCommand(query);
            dpeSc.SaveChanges();


        }

    }
}
