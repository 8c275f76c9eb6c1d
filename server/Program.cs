/*
 * Starts the server: creates the database first, reads host and port from the app settings, starts
 * the server, prints the address and then blocks the main thread forever so the process stays up.
 */
using System;
using System.Configuration;
using System.Threading;
using Server.Servisler;

namespace Server
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Veritabani.Olustur();
            string host = ConfigurationManager.AppSettings["host"];
            // int.Parse throws if the port setting is missing or not a number, so the server never
            // starts.
            int port = int.Parse(ConfigurationManager.AppSettings["port"]);
            Sunucu.Baslat(host, port);
            Console.WriteLine($"Server: http://{host}:{port}/ ({Veritabani.DosyaYolu()})");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
