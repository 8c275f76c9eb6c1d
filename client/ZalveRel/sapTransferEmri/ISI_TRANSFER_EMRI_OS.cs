using System.ServiceModel;

namespace ZalveRel.sapTransferEmri
{
    // The SAP transfer-order service (SI_TRANSFER_EMRI_OS): one transfer order, header and lines, gives a
    // message and the document number.
    [ServiceContract(Name = "SI_TRANSFER_EMRI_OS", Namespace = "urn:renvaren:sap:transferemri")]
    public interface ISI_TRANSFER_EMRI_OS
    {
        [OperationContract]
        string SI_TRANSFER_EMRI_OS(ZVKMM_S001 header, ZVKMM_S002[] del, out string cn);
    }
}
