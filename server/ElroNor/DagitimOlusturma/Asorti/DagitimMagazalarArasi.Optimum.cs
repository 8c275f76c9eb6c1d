/*
 * Picks, from the original distribution and four alternative scenarios built from it, the one that
 * needs the fewest distinct source-to-target store pairs, and writes note lines to the cstm.LOGS
 * table. Optimum runs every scenario first and then compares, starting from the input.
 * WriteLogToDb relies on the prj and dpe members of the class. It either hands a list of LOGS rows
 * to BulkInsertAll or issues one INSERT per note, depending on prj.
 */
using CydeMex;
using EltevanEntitiyLibrarySc;
using EltevanRepositoryLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;

namespace ElroNor.DagitimOlusturma.Asorti
{
    public partial class DagitimMagazalarArasi: DagitimAsortiBase
    {
        /// <summary>
        /// Returns either d itself or one of the scenario arrays; the array is chosen, not merged.
        /// </summary>
        public EltevanEntitiyLibrarySc.DST_DETAIL[] Optimum(DST_DETAIL[] d)
        {
            // An exception from any scenario or count lands in the catch, so the other scenarios'
            // results are dropped too.
            try
            {
                var senaryo1 = Senaryo1(d);
                // Length counts groups, not the per-group KoliSayisi, so the figure is the number
                // of distinct (source, target) pairs with positive QTY. For example, lines A→B,
                // A→B and C→B count as 2.
                var senaryo1Sonuc = senaryo1.Where(q => q.QTY > 0)
                  .GroupBy(x => new { x.TARGET_WH_ID, x.SOURCE_WH_ID })
                  .Select(g => new { KaynakMagaza=g.Key.SOURCE_WH_ID,HedefMagaza = g.Key.TARGET_WH_ID, KoliSayisi = g.Count() }).ToArray().Length;


                var senaryo2 = Senaryo2(d);
                var senaryo2Sonuc = senaryo2.Where(q => q.QTY > 0)
                  .GroupBy(x => new { x.TARGET_WH_ID, x.SOURCE_WH_ID })
                  .Select(g => new { KaynakMagaza = g.Key.SOURCE_WH_ID, HedefMagaza = g.Key.TARGET_WH_ID, KoliSayisi = g.Count() }).ToArray().Length;


                var senaryo3 = Senaryo3(d);
                var senaryo3Sonuc = senaryo3.Where(q => q.QTY > 0)
                  .GroupBy(x => new { x.TARGET_WH_ID, x.SOURCE_WH_ID })
                  .Select(g => new { KaynakMagaza = g.Key.SOURCE_WH_ID, HedefMagaza = g.Key.TARGET_WH_ID, KoliSayisi = g.Count() }).ToArray().Length;

                var senaryo4 = Senaryo4(d);
                var senaryo4Sonuc = senaryo4.Where(q => q.QTY > 0)
                  .GroupBy(x => new { x.TARGET_WH_ID, x.SOURCE_WH_ID })
                  .Select(g => new { KaynakMagaza = g.Key.SOURCE_WH_ID, HedefMagaza = g.Key.TARGET_WH_ID, KoliSayisi = g.Count() }).ToArray().Length;


                DST_DETAIL[] optimum = d;

                // The input is measured the same way, so it competes on equal terms with the
                // scenarios.
                var orjSonuc = d.Where(q => q.QTY > 0)
                  .GroupBy(x => new { x.TARGET_WH_ID, x.SOURCE_WH_ID })
                  .Select(g => new { KaynakMagaza = g.Key.SOURCE_WH_ID, HedefMagaza = g.Key.TARGET_WH_ID, KoliSayisi = g.Count() }).ToArray().Length;

                var optimumKoliSayisi = orjSonuc;

                // Console output is the only trace of the before and after counts.
                Console.WriteLine("Önce Kargo Sayısı :" + optimumKoliSayisi.ToString());
                // Only a strictly smaller count wins, so on ties the earlier candidate stays. If
                // the input and Senaryo1 both give 3, the input is kept. If Senaryo2 and Senaryo3
                // both give 2, Senaryo2 is kept.
                if (senaryo1Sonuc < optimumKoliSayisi)
                {
                    optimum = senaryo1;
                    optimumKoliSayisi = senaryo1Sonuc;
                }

                if (senaryo2Sonuc < optimumKoliSayisi)
                {
                    optimum = senaryo2;
                    optimumKoliSayisi = senaryo2Sonuc;
                }

                if (senaryo3Sonuc < optimumKoliSayisi)
                {
                    optimum = senaryo3;
                    optimumKoliSayisi = senaryo3Sonuc;
                }

                if (senaryo4Sonuc < optimumKoliSayisi)
                {
                    optimum = senaryo4;
                    optimumKoliSayisi = senaryo4Sonuc;
                }

                Console.WriteLine("Sonra Kargo Sayısı :" + optimumKoliSayisi.ToString());

                return optimum;
            }
            catch (Exception)
            {
                Console.WriteLine("Hata. Orj Dağıtım Geçerli.");
                // The untouched input is the fallback result.
                return d;
            }
        }

        /// <summary>
        /// Errors are only printed to the console and never rethrown, so a caller cannot tell
        /// whether the log rows were stored.
        /// </summary>
        public void WriteLogToDb(DST_NOTES dn)
        {
            var sql = "";
            try
            {
                Console.Write("Log Yazdırılıyor...");

                // The known prj values send all rows in a single bulk load.
                // Any other value inserts the rows one at a time through dpe.
                if (prj == "RENRIREX")
                {
                    // The bulk path reuses dpe's connection string rather than dpe itself.
                    var cs = dpe.Database.Connection.ConnectionString;
                    List<LOGS> l =new  List<LOGS>();
                    // One LOGS row is built per note, each carrying the same MASTER_ID and
                    // TABLE_NAME from dn.
                    foreach (var n in dn.NOTES)
                    {
                        LOGS lg = new LOGS();
                        lg.MASTER_ID = dn.MASTER_ID;
                        lg.TABLE_NAME = dn.TABLE;
                        lg.NOTE = n;
                        l.Add(lg);
                    }

                    // The whole list goes to BulkInsertAll in a single call.
                    this.BulkInsertAll(l, "cstm.LOGS", cs);
                }
                else if (prj == "VALTATRO")
                {
                    var cs = dpe.Database.Connection.ConnectionString;

                    List<LOGS> l = new List<LOGS>();
                    foreach (var n in dn.NOTES)
                    {
                        LOGS lg = new LOGS();
                        lg.MASTER_ID = dn.MASTER_ID;
                        lg.TABLE_NAME = dn.TABLE;
                        lg.NOTE = n;
                        l.Add(lg);
                    }

                    this.BulkInsertAll(l, "cstm.LOGS", cs);
                }
                else if (prj == "EREN")
                {
                    var cs = dpe.Database.Connection.ConnectionString;
                    List<LOGS> l = new List<LOGS>();
                    foreach (var n in dn.NOTES)
                    {
                        LOGS lg = new LOGS();
                        lg.MASTER_ID = dn.MASTER_ID;
                        lg.TABLE_NAME = dn.TABLE;
                        lg.NOTE = n;
                        l.Add(lg);
                    }

                    this.BulkInsertAll(l, "cstm.LOGS", cs);
                }

                else if (prj == "BR")
                {
                    var cs = dpe.Database.Connection.ConnectionString;
                    List<LOGS> l = new List<LOGS>();
                    foreach (var n in dn.NOTES)
                    {
                        LOGS lg = new LOGS();
                        lg.MASTER_ID = dn.MASTER_ID;
                        lg.TABLE_NAME = dn.TABLE;
                        lg.NOTE = n;
                        l.Add(lg);
                    }

                    this.BulkInsertAll(l, "cstm.LOGS", cs);
                }
                else
                {
                    // Each note is a separate command, so rows inserted before a failing one are
                    // not undone here.
                    foreach (var n in dn.NOTES)
                    {
                        sql = "INSERT INTO cstm.LOGS (MASTER_ID,TABLE_NAME,NOTE) Values ({0},{1},{2}); ";
                        // The {0}..{2} placeholders are sent as parameters by ExecuteSqlCommand. A
                        // null TABLE or note is stored as an empty string.
                        dpe.Database.ExecuteSqlCommand(sql, dn.MASTER_ID, (object)dn.TABLE ?? "", (object)n ?? "");
                    }
                }

                Console.WriteLine("OK");
            }
            catch (Exception ex)
            {
                Console.WriteLine("HATA.... {0}", ex);
            }
        }
    }
}
