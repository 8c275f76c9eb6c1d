/*
 * Exposes quality-control operations as a WCF contract, and each method runs through Cagir, which
 * checks the caller's Basic login against the USER table and then builds a new controller for that
 * one call. The test-info operations build QcInfoController without the user id, while the inline
 * and preference operations pass it in. Any exception other than a FaultException reaches the
 * client as a FaultException with only its message.
 */
using System.Collections.Generic;
using System.ServiceModel;
using EltevanEntitiyLibrarySc;
using EltevanSurrogateLibrary.TedarikZinciri;
using RenleRel.Qc;

namespace Server.Servisler
{
    /// <summary>
    /// Quality control: test info (QcInfoController), inline checks (QcInlineController, its
    /// operations named with "Inline") and preferences (QcPreferenceController).
    /// </summary>
    [ServiceContract]
    public interface IServiceQc
    {
        [OperationContract] QC_TESTINFO_MASTER[] getMaster();
        [OperationContract] RENVAREN_QCINFO_S get(int id);
        [OperationContract] List<RENVAREN_QCINFO_DETAIL_S> getDetails();
        [OperationContract] void insertDetails(List<QC_TESTINFO_DETAIL> newRecord);
        [OperationContract] void updateMaster(QC_TESTINFO_MASTER newRecord);
        [OperationContract] long insertMaster(QC_TESTINFO_MASTER newRecord);
        [OperationContract] void delete(long id);
        [OperationContract] QC_INLINE_MASTER[] getInlineMaster();
        [OperationContract] INLINE_S getInline(long id);
        [OperationContract] void updateInline(INLINE_S newRecord);
        [OperationContract] void insertInline(INLINE_S newRecord);
        [OperationContract] void deleteInline(long id);
        [OperationContract] QC_PREFERENCE[] getPreference();
    }

    public class ServiceQc : ServisBase, IServiceQc
    {
        /// <summary>
        /// The lambda ignores u, so Cagir still rejects a missing or wrong login, but the
        /// controller is not told who called.
        /// </summary>
        public QC_TESTINFO_MASTER[] getMaster() => Cagir(u => new QcInfoController().getMaster());
        public RENVAREN_QCINFO_S get(int id) => Cagir(u => new QcInfoController().get(id));
        public List<RENVAREN_QCINFO_DETAIL_S> getDetails() => Cagir(u => new QcInfoController().getDetails());
        /// <summary>
        /// Void operations use Cagir's Action overload, which wraps the call to return true and
        /// discards that value, so they get the same login check and fault mapping.
        /// </summary>
        public void insertDetails(List<QC_TESTINFO_DETAIL> newRecord) => Cagir(u => new QcInfoController().insertDetails(newRecord));
        public void updateMaster(QC_TESTINFO_MASTER newRecord) => Cagir(u => new QcInfoController().updateMaster(newRecord));
        public long insertMaster(QC_TESTINFO_MASTER newRecord) => Cagir(u => new QcInfoController().insertMaster(newRecord));
        public void delete(long id) => Cagir(u => new QcInfoController().delete(id));
        /// <summary>
        /// From here on, the caller's USER.ID found by Cagir goes into each controller's
        /// constructor.
        /// </summary>
        public QC_INLINE_MASTER[] getInlineMaster() => Cagir(u => new QcInlineController(u).getMaster());
        public INLINE_S getInline(long id) => Cagir(u => new QcInlineController(u).get(id));
        public void updateInline(INLINE_S newRecord) => Cagir(u => new QcInlineController(u).update(newRecord));
        public void insertInline(INLINE_S newRecord) => Cagir(u => new QcInlineController(u).insert(newRecord));
        public void deleteInline(long id) => Cagir(u => new QcInlineController(u).delete(id));
        public QC_PREFERENCE[] getPreference() => Cagir(u => new QcPreferenceController(u).get());
    }
}
