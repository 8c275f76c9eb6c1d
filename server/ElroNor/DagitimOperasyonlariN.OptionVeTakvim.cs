/*
 * Manages the link between material options and an attribute, and lists distribution schedules for
 * display. getOptions and importOption read the "PROJECT" general setting and act only when it
 * equals "ARF". updateOption sets one option's attribute through the unit of work, and
 * deleteOptions clears the attribute on every option with raw SQL. importOption checks uploaded
 * rows against existing option codes, then writes the valid ones in one SQL batch.
 * getDstScheduleList joins schedules with their template and group, turns numeric codes into
 * labels and expands the day list into seven flags.
 */
using ControllerLib;
using ControllerLib.Base;
using EltevanEntitiyLibrarySc;
using EltevanSurrogateLibrary;
using EltevanSurrogateLibrary.Dagitim;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity.Validation;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;

namespace ElroNor
{
    public partial class DagitimOperasyonlariN : BaseDbControllerWithUser
    {
        /// <summary>
        /// Returns each linked option as ID1 = option ID, STRVAL1 = option code and ID2 = attribute
        /// ID. Options whose ATTRIBUTE3_ID is null are left out.
        /// </summary>
        public GENERIC_SURROGATE[] getOptions()
        {
            GENERIC_SURROGATE[] lst = null;
            var proje = dpeSc
                    .GENERAL_SETTINGS
                    .Where(p => p.CODE == "PROJECT")
                    .Select(p => p.VALUE_STR).FirstOrDefault();
            // Options are returned only for the ARF project; otherwise the result is null,
            // not an empty array.
            if(proje== "ARF")
            lst = dpeSc.MATERIAL_OPTION
                    .Where( m=> m.ATTRIBUTE3_ID != null)
                    .Select(m => new GENERIC_SURROGATE { ID1=m.ID
                        ,STRVAL1=m.CODE
                        ,ID2=m.ATTRIBUTE3_ID })
                    .ToArray();
            return lst;
        }
        /// <summary>
        /// Finds the option whose ID equals item.ID1 and stores item.ID2 as its attribute, so a
        /// null ID2 clears the link. Any error reaches the service client as a FaultException that
        /// carries only the message text.
        /// </summary>
        public void updateOption(GENERIC_SURROGATE item)
        {
            try
            {
                // An ID1 with no matching option gives null here, so the assignment below throws,
                // and that exception is rethrown as a fault.
                MATERIAL_OPTION opt = UOWSc.getRepository<MATERIAL_OPTION>().SearchFor(x => x.ID == item.ID1).FirstOrDefault();
                opt.ATTRIBUTE3_ID = item.ID2;
                UOWSc.SaveChanges();
            }
            catch (Exception ex) {
                throw new FaultException(ex.Message);
            }
        }
        public void deleteOptions()
        {
                // Clears the attribute on every option in the table, whatever the project setting
                // is.
                string exec = @"update [DataPortRenvaren].[renvaren].[MATERIAL_OPTION] SET ATTRIBUTE3_ID=null where ATTRIBUTE3_ID is not null";
                dpeSc.Database.ExecuteSqlCommand(exec);
                dpeSc.SaveChanges();
        }
        /// <summary>
        /// Each xldata row is a sheet row. Row 0 is the header, column 0 holds the option code and
        /// column 1 holds the new attribute ID. Returns messages for the caller to show.
        /// </summary>
        public List<string> importOption(object[][] xldata)
        {
            var proje = dpeSc
                    .GENERAL_SETTINGS
                    .Where(p => p.CODE == "PROJECT")
                    .Select(p => p.VALUE_STR).FirstOrDefault();
            var rtnmsg = new List<string>();
            object[,] rows = To2DArray(xldata);
            try
            {
                if (proje == "ARF")
                {
                    // Loads every option once, so that codes are matched in memory and not with
                    // one query per row.
                    var atts =  dpeSc.MATERIAL_OPTION
                    .Select(p => new GENERIC_SURROGATE
                    {
                        ID1 = p.ID,
                        ID2 = p.ATTRIBUTE3_ID,
                        STRVAL1 = p.CODE
                    }).ToArray();
                    // Starts at 1 to skip the header, whose first cell names the column in each
                    // error. For example, an unknown code "X9" on row 3 adds "3. satırda hata!
                    // <header> kayıtlı değil. (X9)". Rows with an empty code cell are skipped.
                    for (int i = 1; i < rows.GetLength(0); i++)
                    {
                        if (rows[i, 0] != null)
                            if (!atts.Select(x => x.STRVAL1).Contains(rows[i, 0].ToString())) rtnmsg.Add(i + ". satırda hata! " + rows[0, 0].ToString() + " kayıtlı değil. (" + rows[i, 0] + ")");
                    }
                    // The success text is added only when every code was found. Rows with known
                    // codes are still written below even when other rows failed, so the import can
                    // be partial.
                    if (rtnmsg.Count == 0)
                    {
                        rtnmsg.Add("İçe aktarım başarılı.");
                    }
                    var updateattrs = new List<GENERIC_SURROGATE>();
                    for (int i = 1; i < rows.GetLength(0); i++)
                    {
                        if (rows[i, 0] != null)
                        {
                            if (atts.Select(x => x.STRVAL1).Contains(rows[i, 0].ToString()))
                            {
                                // Convert.ToInt32 throws on an empty or non-numeric attribute
                                // cell. The catch then drops all messages, and nothing is written,
                                // because the SQL has not run yet.
                                var att = new GENERIC_SURROGATE
                                {
                                    ID1 = atts.Where(x => x.STRVAL1 == rows[i, 0].ToString()).Select(x => x.ID1 ?? 1).FirstOrDefault(),
                                    ID2 = Convert.ToInt32(rows[i, 1].ToString()),
                                    STRVAL1 = atts.Where(x => x.STRVAL1 == rows[i, 0].ToString()).Select(x => x.STRVAL1 ?? "").FirstOrDefault()
                                };
                                updateattrs.Add(att);
                            }
                        }
                    }
                    if(updateattrs.Count()>0)
                    {
                        string exec0 = "";

                        foreach (var z in updateattrs)
                        {
                            // Builds one UPDATE per row and sends them all as a single batch. For
                            // example, ID2 = 7 and ID1 = 42 give "UPDATE … SET ATTRIBUTE3_ID=7
                            // WHERE ID=42 ;". If a code appears twice, both statements run in file
                            // order and the later value is the one that stays.
                            exec0 += string.Format(" UPDATE [DataPortRenvaren].[renvaren].[MATERIAL_OPTION] SET ATTRIBUTE3_ID={0} WHERE ID={1} ; ", z.ID2, z.ID1)
                                + System.Environment.NewLine;
                        }
                       
                        Console.WriteLine("----- Updating Options ----");
                        DateTime st = DateTime.Now;
                        Console.WriteLine(" Toplam {0} Kayıt...", updateattrs.Count);
                        if (exec0.Length > 0)
                        {
                            dpeSc
                            .Database.ExecuteSqlCommand(exec0);
                            dpeSc.SaveChanges();
                            rtnmsg.Add("Options updated...");
                            Console.WriteLine("Options updated... ");
                        }
                        Console.WriteLine("Updates  Ok {0} sn", DateTime.Now - st);
                    }
                }
            }
            catch (Exception ex)
            {
                // On any failure the earlier messages are replaced by the full exception text, so
                // the caller sees only the error.
                Console.WriteLine("Hata Oluştu" );
                Console.WriteLine(ex);
                rtnmsg.Clear();
                rtnmsg.Add(ex.ToString());
            }
            return rtnmsg;
        }
        public DST_SCHEDULE_S[] getDstScheduleList()
        {
            // Both joins are inner joins, so a schedule with no matching template, or no group
            // value under the "DSTGROUP" enum master, is not returned. DST_TYPE and DST_METHOD
            // codes are turned into display labels. Method codes 0 and 1 give the same label, and
            // any code outside the listed ranges becomes "BOS".
            var lst1 =  dpeSc.DST_SCHEDULE
           .Join(dpeSc.DST_SABLON, p => p.SABLON_ID, s => s.ID, (p, s) => new { p, s })
           .Join(dpeSc.ENUM_DETAIL.Where(d => d.MASTER_ID == dpeSc.ENUM_MASTER.Where(m => m.CODE == "DSTGROUP").Select(m => m.ID).FirstOrDefault()), h => h.p.DSTGROUP_ID, d => d.VALUE_ID,
           (h, e) => new DST_SCHEDULE_S
           {
               ACTIVE = h.p.ACTIVE,
               DAYS = h.p.DAYS,
               DESCRIPTION = h.p.DESCRIPTION,
               DSTGROUP_ID = e.VALUE_ID ?? default(long),
               DSTGROUP = e.VALUE_DISPLAY,
               DST_TYPE = h.s.DST_TYPE == 0 ? "Ilk Dağıtım" :
                        h.s.DST_TYPE == 1 ? "RPT" :
                        h.s.DST_TYPE == 2 ? "Mağazalar Arası" :
                        h.s.DST_TYPE == 3 ? "İade" :
                        h.s.DST_TYPE == 4 ? "Toparlama" : "BOS",
               DST_METHOD = h.s.DST_METHOD == 0 ? "Kural Bazlı" :
                        h.s.DST_METHOD == 1 ? "Kural Bazlı" :
                        h.s.DST_METHOD == 2 ? "Siparişe Göre" :
                        h.s.DST_METHOD == 3 ? "Dağıtım Planına Göre" :
                        h.s.DST_METHOD == 4 ? "İhtiyaç Hesabına Göre" :
                        h.s.DST_METHOD == 5 ? "Manuel İade" :
                        h.s.DST_METHOD == 6 ? "Sipariş Toplama" :
                        h.s.DST_METHOD == 7 ? "Asortili RPT" :
                        h.s.DST_METHOD == 8 ? "İhtiyaç Hesabına Göre MA" :
                        h.s.DST_METHOD == 9 ? "Ürün Toparlama" :
                        h.s.DST_METHOD == 10 ? "Tek Tek" :
                        h.s.DST_METHOD == 11 ? "Mağaza İade" :
                        h.s.DST_METHOD == 12 ? "Minimum_IA" : "BOS",
               ID = h.p.ID,
               RECUR_TIME = h.p.RECUR_TIME,
               SABLON_DESC = h.s.DESCRIPTION,
               SABLON_ID = h.p.SABLON_ID,
               SEND_ERP = h.p.SEND_ERP,
               START_TIME = h.p.START_TIME,
               PRL_EXEC = h.p.PRL_EXEC
           })
          .ToArray();
            foreach (DST_SCHEDULE_S j in lst1)
            {
                // DAYS holds day numbers split by sep1. For example, a value holding "2" and "5"
                // sets DAY2 and DAY5 and leaves the other five flags false.
                string[] d = j.DAYS.Split(sep1);
                if (d.Contains("1")) j.DAY1 = true; else j.DAY1 = false;
                if (d.Contains("2")) j.DAY2 = true; else j.DAY2 = false;
                if (d.Contains("3")) j.DAY3 = true; else j.DAY3 = false;
                if (d.Contains("4")) j.DAY4 = true; else j.DAY4 = false;
                if (d.Contains("5")) j.DAY5 = true; else j.DAY5 = false;
                if (d.Contains("6")) j.DAY6 = true; else j.DAY6 = false;
                if (d.Contains("7")) j.DAY7 = true; else j.DAY7 = false;
            }
            return lst1;
        }
    }

 }
