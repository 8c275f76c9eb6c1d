using System.ServiceModel;
using CalmeVel.EltevanServiceReferenceCL;
using ZalveRel.AxServiceReference;

namespace ZalveRel.AxService
{
    // Sends a distribution's transfer orders to the Axapta. The answer: INTVAL1 1 with the
    // transfer-order numbers in STRVAL1, or INTVAL1 0 with the Axapta's error in STRVAL1.
    public class CreateTransferOrderAx
    {
        public GENERIC_SURROGATE createTransferOrder(ETGVellaviaAIFCreateTransferOrderHeader[] headers, long dagitimId)
        {
            var client = new AxTransferOrderClient();
            try
            {
                return new GENERIC_SURROGATE { INTVAL1 = 1, STRVAL1 = string.Join("\n", client.createTransferOrder(headers, dagitimId)) };
            }
            catch (FaultException ex)
            {
                return new GENERIC_SURROGATE { INTVAL1 = 0, STRVAL1 = ex.Message };
            }
        }
    }
}
