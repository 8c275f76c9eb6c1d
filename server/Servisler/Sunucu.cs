/*
 * Starts one WCF ServiceHost for each row of a fixed table, each on its own path under the given
 * host and port over plain HTTP, all with the same binding settings. Baslat opens the hosts in
 * table order and returns them once all are open. If one fails to open, the exception escapes, and
 * the hosts already opened stay open without being returned.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Description;

namespace Server.Servisler
{
    /// <summary>
    /// Opens every service on one base address with BasicHttpBinding: base/Dagitim, base/Genel, …
    /// </summary>
    public static class Sunucu
    {
        /// <summary>
        /// Adding a service takes one row here: the implementing class, its contract interface and
        /// the URL path segment.
        /// </summary>
        private static readonly (Type servis, Type sozlesme, string ad)[] Servisler =
        {
            (typeof(ServiceDagitim), typeof(IServiceDagitim), "Dagitim"),
            (typeof(ServiceGenel), typeof(IServiceGenel), "Genel"),
            (typeof(ServiceButce), typeof(IServiceButce), "Butce"),
            (typeof(Yetki), typeof(IYetki), "Yetki"),
            (typeof(ServiceQc), typeof(IServiceQc), "Qc"),
            (typeof(ServiceExternal), typeof(IServiceExternal), "External"),
            (typeof(ServiceScm), typeof(IServiceScm), "Scm"),
        };

        public static BasicHttpBinding Baglanti()
        {
            // Message size, buffer size and reader quotas are raised to their maximums, so large
            // record arrays are not refused by WCF's default 64 KB message limit.
            var binding = new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue, MaxBufferSize = int.MaxValue };
            binding.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
            binding.SendTimeout = binding.ReceiveTimeout = TimeSpan.FromMinutes(10);
            return binding;
        }

        public static List<ServiceHost> Baslat(string host, int port)
        {
            var hostlar = new List<ServiceHost>();
            foreach (var s in Servisler)
            {
                var sh = new ServiceHost(s.servis, new Uri($"http://{host}:{port}/{s.ad}"));
                // The empty relative address puts the endpoint at the base address itself.
                sh.AddServiceEndpoint(s.sozlesme, Baglanti(), "");
                // Mono sends a FaultException's message to the client only with the exception detail.
                sh.Description.Behaviors.Find<ServiceDebugBehavior>().IncludeExceptionDetailInFaults = true;
                sh.Open();
                hostlar.Add(sh);
            }
            return hostlar;
        }
    }
}
