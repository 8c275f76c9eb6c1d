/*
 * Imports main-size rows from spreadsheet data into the MAIN_SIZE table, but only for the VALTATRO
 * project. Each row's brand, gender and main-group codes and its size code are resolved to ids
 * from lookup data loaded once. Every row is checked before anything is written, so a single
 * unknown code stops the whole import. The old rows with the same id combinations are then deleted
 * and the new rows bulk-inserted in one transaction. The returned list holds either the row
 * errors, the progress messages, or the text of an exception.
 */
namespace ElroNor
{
    using ControllerLib.Base;
    using EltevanEntitiyLibrarySc;
    using System.Collections.Generic;
    using System;
    using System.Linq;
    using System.Data.Entity;
    using EltevanSurrogateLibrary.Dagitim;
    public partial class DagitimOperasyonlariN : BaseDbControllerWithUser
    {
        /// <summary>
        /// toplu dosya yükleme
        /// </summary>
        /// <param name="xldata"></param>
        /// <returns></returns>
        
        public List<string> importMainSize(object[][] xldata)
        {

            // Reads the PROJECT setting; every step below runs only when it equals "VALTATRO", so for
            // any other project the method returns an empty list.
            string proje = dpeSc.GENERAL_SETTINGS.Where(p => p.CODE == "PROJECT").Select(p => p.VALUE_STR).FirstOrDefault();


            List<string> msg = new List<string>();
            // values is indexed [row, column]: row 0 holds the headers, and columns 0 to 4 hold
            // brand, gender, main group, size code and main-size number.
            object[,] values = To2DArray(xldata);
            try
            {
                if (proje == "VALTATRO")
                {
                    // Takes the enum details under the master coded "BRAND" and pairs each
                    // VALUE_ID with its code; the next two lines do the same for "GENDER" and
                    // "MAINGROUP".
                    var brands = dpeSc.ENUM_DETAIL.Where(x => x.MASTER_ID == dpeSc.ENUM_MASTER.Where(z => z.CODE == "BRAND").Select(z => z.ID).FirstOrDefault()).Select(p => new GENERIC_SURROGATE { ID1 = p.VALUE_ID, STRVAL1 = p.CODE }).ToArray();
                    var genders = dpeSc.ENUM_DETAIL.Where(x => x.MASTER_ID == dpeSc.ENUM_MASTER.Where(z => z.CODE == "GENDER").Select(z => z.ID).FirstOrDefault()).Select(p => new GENERIC_SURROGATE { ID1 = p.VALUE_ID, STRVAL1 = p.CODE }).ToArray();
                    var mainGroups = dpeSc.ENUM_DETAIL.Where(x => x.MASTER_ID == dpeSc.ENUM_MASTER.Where(z => z.CODE == "MAINGROUP").Select(z => z.ID).FirstOrDefault()).Select(p => new GENERIC_SURROGATE { ID1 = p.VALUE_ID, STRVAL1 = p.CODE }).ToArray();
                    // Sizes come from MATERIAL_SIZE and use the table ID, not an enum VALUE_ID.
                    var sizes = dpeSc.MATERIAL_SIZE.Select(p => new GENERIC_SURROGATE {  ID1 = p.ID , STRVAL1 = p.CODE }).ToArray();
                    // Starts at 1 to skip the header row. An unknown brand "X" in row 3 yields "3.
                    // satırda hata! <brand header> kayıtlı değil. (X)". Column 4 is not checked
                    // here.
                    for (int i = 1; i < values.GetLength(0); i++)
                    {
                        if (!brands.Select(x => x.STRVAL1).ToArray().Contains(values[i, 0].ToString())) msg.Add(i.ToString() + ". satırda hata! " + values[0, 0].ToString() + " kayıtlı değil. (" + values[i, 0] + ")");
                        if (!genders.Select(x => x.STRVAL1).ToArray().Contains(values[i, 1].ToString())) msg.Add(i.ToString() + ". satırda hata! " + values[0, 1].ToString() + " kayıtlı değil. (" + values[i, 1] + ")");
                        if (!mainGroups.Select(x => x.STRVAL1).ToArray().Contains(values[i, 2].ToString())) msg.Add(i.ToString() + ". satırda hata! " + values[0, 2].ToString() + " kayıtlı değil. (" + values[i, 2] + ")");
                        if (!sizes.Select(x => x.STRVAL1).ToArray().Contains(values[i, 3].ToString())) msg.Add(i.ToString() + ". satırda hata! " + values[0, 3].ToString() + " kayıtlı değil. (" + values[i, 3] + ")");

                    }
                    // Rows are built only when no errors were found, so "İçe aktarım başarılı."
                    // comes first in the list, ahead of the progress messages.
                    if (msg.Count() == 0)
                    {
                        msg.Add("İçe aktarım başarılı.");


                        List<MAIN_SIZE> v = new List<MAIN_SIZE>();

                        for (int i = 1; i < values.GetLength(0); i++)
                        {
                            var p = new MAIN_SIZE();
                            // Validation guarantees a match, so FirstOrDefault's 0 is not reached.
                            // If two codes are the same, the first one wins, and a null id becomes
                            // 1.
                            p.MATERIAL_ATTRIBUTE1_ID = brands.Where(x => x.STRVAL1 == values[i, 0].ToString()).Select(x => x.ID1 ?? 1).FirstOrDefault();
                            p.MATERIAL_ATTRIBUTE2_ID = genders.Where(x => x.STRVAL1 == values[i, 1].ToString()).Select(x => x.ID1 ?? 1).FirstOrDefault();
                            p.MATERIAL_ATTRIBUTE3_ID = mainGroups.Where(x => x.STRVAL1 == values[i, 2].ToString()).Select(x => x.ID1 ?? 1).FirstOrDefault();
                            p.SIZE_ID = sizes.Where(x => x.STRVAL1 == values[i, 3].ToString()).Select(x => x.ID1 ?? 1).FirstOrDefault();
                            // Text that is not a number throws here, and the catch then replaces
                            // every message with the exception text.
                            p.MAIN_SIZE1 = Convert.ToInt32(values[i, 4].ToString());
                            v.Add(p);
                        }
                        if (v.Count() > 0)
                        {
                            // The delete and the insert below commit together, or neither does.
                            using var transaction = dpeSc.Database.BeginTransaction();

                            string p1 = "";
                            foreach (var x in v)
                            {
                                // Builds one batch with a DELETE for each new row's four-id key,
                                // so the existing rows for those combinations are replaced rather
                                // than duplicated.
                                p1 += string.Format(" DELETE [DataPortRenvaren].[dst].[MAIN_SIZE] WHERE MATERIAL_ATTRIBUTE1_ID={0} and MATERIAL_ATTRIBUTE2_ID = {1} and MATERIAL_ATTRIBUTE3_ID={2} and SIZE_ID={3}; ", x.MATERIAL_ATTRIBUTE1_ID, x.MATERIAL_ATTRIBUTE2_ID, x.MATERIAL_ATTRIBUTE3_ID, x.SIZE_ID) + Environment.NewLine;


                            }

                            Console.WriteLine("----- STORE ----");
                            DateTime storestartTime = DateTime.Now;
                            Console.WriteLine(" Toplam {0} Kayıt...", v.Count());
                            if (p1.Length > 0)
                            {

                                msg.Add("Eski Kayıtlar Siliniyor...");

                                dpeSc.Database.ExecuteSqlCommand(p1);
                                dpeSc.SaveChanges();
                                msg.Add("Eski Kayıtlar Silindi...");
                                Console.WriteLine("Delete sql uygulandı. ");

                            }

                            msg.Add("Yeni Kayıtlar Ekleniyor...");

                            // Passing the underlying transaction makes the bulk insert part of the
                            // same commit as the delete batch.
                            BulkInsertAll(v.Distinct().ToArray(), "[DataPortRenvaren].[dst].[MAIN_SIZE]", transaction.UnderlyingTransaction);
                            transaction.Commit();
                            Console.WriteLine("Stores  Ok {0} sn", (DateTime.Now - storestartTime));

                            msg.Add("Yeni Kayıtlar Eklendi...");
                        }

                    }

                }

            }
            catch (Exception ex)
            {
                Console.WriteLine("Hata Oluştu");
                Console.WriteLine(ex);
                // Progress messages added before the failure are dropped, so the caller sees only
                // the exception. If the failure happened before Commit, disposing the transaction
                // leaves the delete uncommitted.
                msg.Clear();
                msg.Add(ex.ToString());

            }
            return msg;
        }
    }
}
