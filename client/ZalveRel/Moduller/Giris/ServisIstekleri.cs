/*
 * Keeps the user name and password it is made with and hands out clients for five services. Each
 * getter builds a client from a named endpoint configuration and passes it through kimlikVer.
 * kimlikVer writes the name and password into the client's credentials and adds a KimlikBasligi
 * behavior, which sends them as a Basic header on each request.
 */
using CalmeVel.EltevanServiceReferenceCL;
using CalmeVel.PeradessServiceReferenceCL;
using System.ServiceModel.Description;
using ZalveRel.Global;

namespace ZalveRel.Moduller.Giris
{
    public class ServisIstekleri
    {
        private string adi;
        private string sifre;

        public ServisIstekleri(string adi, string sifre)
        {
            this.adi = adi;
            this.sifre = sifre;
        }

        // Each call builds a new client from its endpoint in the application configuration, carrying
        // the name and password this instance was made with.
        public ServiceDagitimClient getDagitimClient()
        {
            ServiceDagitimClient client = new ServiceDagitimClient("BasicHttpBinding_IServiceDagitim");
            kimlikVer(client.Endpoint, client.ClientCredentials);
            return client;
        }

        public ServiceGenelClient getGenelClient()
        {
            ServiceGenelClient client = new ServiceGenelClient("BasicHttpBinding_IServiceGenel");
            kimlikVer(client.Endpoint, client.ClientCredentials);
            return client;
        }

        public ServiceButceClient getButceClient()
        {
            ServiceButceClient client = new ServiceButceClient("BasicHttpBinding_IServiceButce");
            kimlikVer(client.Endpoint, client.ClientCredentials);
            return client;
        }

        public YetkiClient getYetkiClient()
        {
            YetkiClient client = new YetkiClient("BasicHttpBinding_IYetki");
            kimlikVer(client.Endpoint, client.ClientCredentials);
            return client;
        }

        public ServiceScmClient getScmClient()
        {
            ServiceScmClient client = new ServiceScmClient("BasicHttpBinding_IServiceScm");
            kimlikVer(client.Endpoint, client.ClientCredentials);
            return client;
        }

        /// <summary>
        /// Must run before the client is opened, since WCF applies endpoint behaviors when the
        /// channel is built. Each call adds a new KimlikBasligi to that client's endpoint.
        /// </summary>
        private void kimlikVer(ServiceEndpoint endpoint, ClientCredentials credentials)
        {
            credentials.UserName.UserName = adi;
            credentials.UserName.Password = sifre;
            endpoint.EndpointBehaviors.Add(new KimlikBasligi(credentials));
        }
    }
}
