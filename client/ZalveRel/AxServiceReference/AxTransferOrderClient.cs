using System.Configuration;
using System.ServiceModel;

namespace ZalveRel.AxServiceReference
{
    // The client of the Axapta transfer-order service, at the address of the axTransferOrder setting
    // (made in code so that Kullanici's endpoint rewrite does not reach it).
    public class AxTransferOrderClient : ClientBase<IAxTransferOrder>, IAxTransferOrder
    {
        public AxTransferOrderClient()
            : base(new BasicHttpBinding(), new EndpointAddress(ConfigurationManager.AppSettings["axTransferOrder"]))
        {
        }

        public string[] createTransferOrder(ETGVellaviaAIFCreateTransferOrderHeader[] headers, long dagitimId) => Channel.createTransferOrder(headers, dagitimId);
    }
}
