using System.ServiceModel;

namespace ZalveRel.AxServiceReference
{
    // The Axapta (AIF) transfer-order service: the transfer orders of a distribution give one
    // transfer-order number each.
    [ServiceContract(Name = "AxTransferOrder", Namespace = "urn:renvaren:ax:transferorder")]
    public interface IAxTransferOrder
    {
        [OperationContract]
        string[] createTransferOrder(ETGVellaviaAIFCreateTransferOrderHeader[] headers, long dagitimId);
    }
}
