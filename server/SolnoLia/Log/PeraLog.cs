/*
 * Records wall-clock times on the console for a job, its numbered steps and single items, and
 * prints a summary when asked. The calls are meant to run in this order: basla, then
 * islemEkle/islemBitir for each step and itemBasla/itemBitir for each item, then bitir and rapor.
 * Only one item is timed at a time, so a second itemBasla before itemBitir overwrites the first.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolnoLia.Log
{
    /// <summary>
    /// Times a long job on the console: its numbered steps (islem) and, within them, single items
    /// such as one query.
    /// </summary>
    public class PeraLog
    {
        private readonly string baslik;
        private readonly bool itemYaz;
        private DateTime bas, bit;
        /// <summary>
        /// Used only as the denominator in progress lines such as 3/7, and it stays 0 until
        /// setTopIslem is called.
        /// </summary>
        private int topIslem;
        private readonly Dictionary<int, string> islemAdlari = new Dictionary<int, string>();
        private readonly Dictionary<int, DateTime> islemBaslari = new Dictionary<int, DateTime>();
        private readonly Dictionary<int, TimeSpan> islemSureleri = new Dictionary<int, TimeSpan>();
        private readonly List<KeyValuePair<string, TimeSpan>> itemSureleri = new List<KeyValuePair<string, TimeSpan>>();
        private string item;
        private DateTime itemBas;

        /// <param name="itemYaz">Writes each item as it starts.</param>
        public PeraLog(string baslik, bool itemYaz)
        {
            this.baslik = baslik;
            this.itemYaz = itemYaz;
        }

        public void basla()
        {
            bas = DateTime.Now;
            Console.WriteLine(bas + " > " + baslik);
        }

        public void setTopIslem(int topIslem)
        {
            this.topIslem = topIslem;
        }

        public void islemEkle(int no, string ad, bool yaz)
        {
            islemAdlari[no] = ad;
            islemBaslari[no] = DateTime.Now;
            if (yaz)
                Console.WriteLine(DateTime.Now + " > " + no + "/" + topIslem + " " + ad);
        }

        public void islemBitir(int no)
        {
            // Throws KeyNotFoundException if islemEkle was never called for no, and calling it
            // again for the same no replaces the earlier duration.
            islemSureleri[no] = DateTime.Now - islemBaslari[no];
        }

        public void itemBasla(string ad)
        {
            item = ad;
            itemBas = DateTime.Now;
            if (itemYaz)
                Console.WriteLine(ad);
        }

        public void itemBitir()
        {
            itemSureleri.Add(new KeyValuePair<string, TimeSpan>(item, DateTime.Now - itemBas));
        }

        public void bitir()
        {
            bit = DateTime.Now;
        }

        /// <summary>
        /// Writes the job's total time, the enUzun slowest items when itemlerle, and each step's time when islemlerle.
        /// </summary>
        public void rapor(bool itemlerle, int enUzun, bool islemlerle)
        {
            // If basla or bitir was never called, its field keeps DateTime.MinValue and the total
            // is meaningless.
            Console.WriteLine(baslik + ": " + (bit - bas).TotalSeconds + " sn");
            if (itemlerle)
                foreach (var i in itemSureleri.OrderByDescending(p => p.Value).Take(enUzun))
                    Console.WriteLine(i.Value.TotalSeconds + " sn > " + i.Key);
            // Only steps closed with islemBitir are listed, in step-number order, and a step that
            // was started but never ended is left out.
            if (islemlerle)
                foreach (var i in islemSureleri.OrderBy(p => p.Key))
                    Console.WriteLine(i.Key + " " + islemAdlari[i.Key] + ": " + i.Value.TotalSeconds + " sn");
        }
    }
}
