using System;
using EltevanEntityLibrary.ApiEntities;
using ElroNor.sapTransferEmri;

namespace EltevanRepositoryLibrary.Repositories
{
    /// <summary>
    /// Calls to SAP.
    /// </summary>
    public class RfcService
    {
        /// <summary>
        /// Sends a transfer order through rfc. The result holds SAP's answer, or an error with SAP's
        /// message (message type E) or with the failure of the call.
        /// </summary>
        public OperationResult RfcTransferEmriSave(Func<ZVKMM_S001, ZVKMM_S002[], string, ZVKRD_TRANSFER_EMRIResponse> rfc, ZVKMM_S001 header, ZVKMM_S002[] lines, string islem)
        {
            var sonuc = new OperationResult();
            try
            {
                var cevap = rfc(header, lines, islem);
                if (cevap.EV_TIP == "E")
                    sonuc.AddError(new OperationResultError(1, cevap.EV_MESAJ));
                sonuc.ObjectResult = cevap;
            }
            catch (Exception e)
            {
                sonuc.AddError(new OperationResultError(1, e.Message));
            }
            return sonuc;
        }
    }
}
