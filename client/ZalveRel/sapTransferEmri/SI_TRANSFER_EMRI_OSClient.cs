using System.Configuration;
using System.ServiceModel;

namespace ZalveRel.sapTransferEmri
{
    // The client of the SAP transfer-order service, at the address of the sapTransferEmriOS setting.
    // It is made in code so that Kullanici's endpoint rewrite (to the server's host) does not reach it.
    public class SI_TRANSFER_EMRI_OSClient : ClientBase<ISI_TRANSFER_EMRI_OS>, ISI_TRANSFER_EMRI_OS
    {
        public SI_TRANSFER_EMRI_OSClient()
            : base(new BasicHttpBinding(), new EndpointAddress(ConfigurationManager.AppSettings["sapTransferEmriOS"]))
        {
        }

        public string SI_TRANSFER_EMRI_OS(ZVKMM_S001 header, ZVKMM_S002[] del, out string cn) => Channel.SI_TRANSFER_EMRI_OS(header, del, out cn);
    }
}
