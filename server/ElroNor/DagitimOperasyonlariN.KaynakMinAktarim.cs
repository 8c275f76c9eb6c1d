/*
 * Imports a spreadsheet of minimum quantities into SOURCE_MIN, and does so only when the PROJECT
 * general setting equals "ARF". Every row after the header is checked against the brand, gender
 * and main-group enum codes and the store codes, and each unknown code adds a row-numbered error
 * message. If no errors were found, each row becomes a SOURCE_MIN record. Existing records with
 * the same four keys are deleted by one batched SQL command, and the new records are bulk inserted
 * inside the same transaction. The returned list holds either the validation errors, the success
 * and progress messages, or an exception's text.
 */
using ControllerLib.Base;
using EltevanEntitiyLibrarySc;
using EltevanSurrogateLibrary.Dagitim;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Linq.Dynamic;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using System.Data.SqlClient;

namespace ElroNor
{
    public partial class DagitimOperasyonlariN : BaseDbControllerWithUser
    {
        public List<string> importSourceMin(object[][] xldata)
        {
            // When the setting is missing this is null, so the ARF branch is skipped and an empty
            // list is returned.
            string proje = (from p in dpeSc.GENERAL_SETTINGS where p.CODE == "PROJECT" select p.VALUE_STR).FirstOrDefault();
            List<string> result = new List<string>();

            // Row 0 is treated as a header, and its cells supply the column names used in the
            // error messages.
            object[,] xls = To2DArray<object>(xldata);

            try
            {
                if (proje == "ARF")
                {
                    // Each lookup pairs the enum codes of one master with their value IDs, and the
                    // spreadsheet cells are matched against those codes.
                    GENERIC_SURROGATE[] brands = (from p in dpeSc.ENUM_DETAIL where p.MASTER_ID == (from z in dpeSc.ENUM_MASTER where z.CODE == "BRAND" select z.ID).FirstOrDefault() select new GENERIC_SURROGATE { ID1 = p.VALUE_ID, STRVAL1 = p.CODE }).ToArray();
                    GENERIC_SURROGATE[] genders = (from p in dpeSc.ENUM_DETAIL where p.MASTER_ID == (from z in dpeSc.ENUM_MASTER where z.CODE == "GENDER" select z.ID).FirstOrDefault() select new GENERIC_SURROGATE { ID1 = p.VALUE_ID, STRVAL1 = p.CODE }).ToArray();
                    GENERIC_SURROGATE[] mainGroups = (from p in dpeSc.ENUM_DETAIL where p.MASTER_ID == (from z in dpeSc.ENUM_MASTER where z.CODE == "MAINGROUP" select z.ID).FirstOrDefault() select new GENERIC_SURROGATE { ID1 = p.VALUE_ID, STRVAL1 = p.CODE }).ToArray();
                    GENERIC_SURROGATE[] stores = (from p in dpeSc.STORE select new GENERIC_SURROGATE { ID1 = p.ID, STRVAL1 = p.CODE }).ToArray();

                    // The loop starts at 1 to skip the header, so the first data row is reported
                    // as "1. satırda hata!" rather than by its sheet row number.
                    for (int i = 1; i < xls.GetLength(0); i++)
                    {
                        // All four checks run on every row, so a single row can add up to four
                        // messages.
                        if (!brands.Select(x => x.STRVAL1).Contains(xls[i, 0].ToString()))
                            result.Add((i) + ". satırda hata! " + xls[0, 0].ToString() + " kayıtlı değil. (" + xls[i, 0] + ")");
                        if (!genders.Select(x => x.STRVAL1).Contains(xls[i, 1].ToString()))
                            result.Add((i) + ". satırda hata! " + xls[0, 1].ToString() + " kayıtlı değil. (" + xls[i, 1] + ")");
                        if (!mainGroups.Select(x => x.STRVAL1).Contains(xls[i, 2].ToString()))
                            result.Add((i) + ". satırda hata! " + xls[0, 2].ToString() + " kayıtlı değil. (" + xls[i, 2] + ")");
                        if (!stores.Select(x => x.STRVAL1).Contains(xls[i, 3].ToString()))
                            result.Add((i) + ". satırda hata! " + xls[0, 3].ToString() + " kayıtlı değil. (" + xls[i, 3] + ")");
                    }

                    // Any validation error stops the whole import. The success message is added
                    // first, so it comes before the progress messages in the returned list.
                    if (result.Count == 0)
                    {
                        result.Add("İçe aktarım başarılı.");
                        List<SOURCE_MIN> newData = new List<SOURCE_MIN>();
                        for (int i = 1; i < xls.GetLength(0); i++)
                        {
                            // Validation has already guaranteed a matching code for each of the
                            // four lookups. A null ID becomes 1. A non-numeric size or quantity
                            // cell makes Convert.ToInt32 throw, which ends in the catch block.
                            SOURCE_MIN toadd = new SOURCE_MIN
                            {
                                MATERIAL_ATTRIBUTE1_ID = brands.Where(x => x.STRVAL1 == xls[i, 0].ToString()).Select(x => x.ID1 ?? 1).FirstOrDefault(),
                                MATERIAL_ATTRIBUTE2_ID = genders.Where(x => x.STRVAL1 == xls[i, 1].ToString()).Select(x => x.ID1 ?? 1).FirstOrDefault(),
                                MATERIAL_ATTRIBUTE3_ID = mainGroups.Where(x => x.STRVAL1 == xls[i, 2].ToString()).Select(x => x.ID1 ?? 1).FirstOrDefault(),
                                STORE_ID = stores.Where(x => x.STRVAL1 == xls[i, 3].ToString()).Select(x => x.ID1 ?? 1).FirstOrDefault(),
                                MAIN_SIZE = Convert.ToInt32(xls[i, 4].ToString()),
                                MIN_QTY = Convert.ToInt32(xls[i, 5].ToString()),
                            };
                            newData.Add(toadd);
                        }

                        // The list is non-empty whenever the sheet has at least one data row.
                        if (newData.Count() > 0)
                        {
                            // The delete and the insert below commit together, or neither does.
                            using var transaction = dpeSc.Database.BeginTransaction();

                            #region Delete Eski Veriler

                            string _sql = "";
                            // One DELETE is built per new record and keyed on its four IDs. Two
                            // sheet rows with the same keys produce the same statement twice.
                            foreach (var d in newData)
                            {
                                _sql += string.Format(" DELETE [DataPortRenvaren].[dst].[SOURCE_MIN] WHERE MATERIAL_ATTRIBUTE1_ID={0} and MATERIAL_ATTRIBUTE2_ID = {1} and " +
                                    "MATERIAL_ATTRIBUTE3_ID={2} and STORE_ID={3}; ", d.MATERIAL_ATTRIBUTE1_ID, d.MATERIAL_ATTRIBUTE2_ID, d.MATERIAL_ATTRIBUTE3_ID, d.STORE_ID) + Environment.NewLine;
                            }
                            Console.WriteLine("----- STORE ----");

                            DateTime dt = DateTime.Now;
                            Console.WriteLine(" Toplam {0} Kayıt...", newData.Count);
                            if (_sql.Length > 0)
                            {
                                result.Add("Eski Kayıtlar Siliniyor...");

                                // The whole batch is sent as a single command inside the open
                                // transaction.
                                dpeSc.Database.ExecuteSqlCommand(_sql);
                                dpeSc.SaveChanges();

                                result.Add("Eski Kayıtlar Silindi...");
                                Console.WriteLine("Delete sql uygulandı. ");
                            }
                            result.Add("Yeni Kayıtlar Ekleniyor...");

                            // Distinct compares SOURCE_MIN references, so rows with equal values
                            // are all inserted unless the type defines equality. The insert runs in
                            // the transaction of the delete.
                            BulkInsertAll(newData.Distinct().ToArray(), "[DataPortRenvaren].[dst].[SOURCE_MIN]", transaction.UnderlyingTransaction);
                            // The commit runs only after the bulk insert returns. An exception
                            // before this point leaves the transaction uncommitted when the using
                            // scope disposes it.
                            transaction.Commit();
                            // The elapsed time covers both the delete and the insert.
                            Console.WriteLine("Stores  Ok {0} sn", DateTime.Now - dt);

                            result.Add("Yeni Kayıtlar Eklendi...");
                            #endregion
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                // Every exception, whether from validation parsing, the delete or the insert,
                // lands here.
                Console.WriteLine("Hata Oluştu");

                Console.WriteLine(ex);

                // Progress messages added before the failure are dropped, so the caller sees only
                // the exception text; a delete whose insert failed was rolled back with it.
                result.Clear();
                result.Add(ex.ToString());
            }

            // The caller cannot tell errors from progress messages except by their text.
            return result;
        }

    }
}
