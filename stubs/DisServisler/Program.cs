// Starts the stand-ins for the outside services of the distribution screen on this machine:
// the renrirex order service, the IntegratorService, the SAP SI_TRANSFER_EMRI_OS service and the
// Axapta transfer-order service, at the addresses client/App.config names, and the SAP transfer-order
// service ZVKRD_TRANSFER_EMRI at the server's sapTransferEmri address (server/App.config).
using System;
using System.Threading;

namespace DisServisler
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            RenrirexServis.Baslat("http://127.0.0.1:7780/renrirex-service/");
            IntegratorServis.Baslat("http://127.0.0.1:1520/IntegratorService/");
            SiTransferEmriServis.Baslat("http://127.0.0.1:8750/SI_TRANSFER_EMRI_OS");
            AxTransferOrderServis.Baslat("http://127.0.0.1:8751/AxTransferOrder");
            SapTransferEmri.SapStandIn.Baslat("http://127.0.0.1:8736/sap/ZTRANSFER_EMIRLERI/");
            Console.WriteLine("Dış servis yerine geçenler çalışıyor.");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
