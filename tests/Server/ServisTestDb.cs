using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using global::Server.Servisler;

namespace Tests.Server
{
    /// <summary>
    /// A test database whose services (Sunucu) are opened on a free local port at the first call; Call calls one
    /// operation as a client does, with the user's name and password in the Authorization header.
    /// </summary>
    public abstract class ServisTestDb : TestDb, IDisposable
    {
        private int port;
        private List<ServiceHost> hosts;

        public void Dispose()
        {
            if (hosts != null)
                OnOwnThread(() => { hosts.ForEach(h => h.Close()); return 0; });
        }

        protected T Call<C, T>(string servis, Func<C, T> islem, string sifre = "admin")
        {
            if (hosts == null)
            {
                var l = new TcpListener(IPAddress.Loopback, 0);
                l.Start();
                port = ((IPEndPoint)l.LocalEndpoint).Port;
                l.Stop();
                hosts = OnOwnThread(() => Sunucu.Baslat("127.0.0.1", port));
            }
            return OnOwnThread(() => CallOnThisThread(servis, islem, sifre));
        }

        private T CallOnThisThread<C, T>(string servis, Func<C, T> islem, string sifre)
        {
            var channel = new ChannelFactory<C>(Sunucu.Baglanti(), new EndpointAddress($"http://127.0.0.1:{port}/{servis}")).CreateChannel();
            using (new OperationContextScope((IContextChannel)channel))
            {
                var istek = new HttpRequestMessageProperty();
                istek.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("admin:" + sifre));
                OperationContext.Current.OutgoingMessageProperties[HttpRequestMessageProperty.Name] = istek;
                return islem(channel);
            }
        }
    }
}
