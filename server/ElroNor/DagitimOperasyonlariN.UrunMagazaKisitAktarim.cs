/*
 * Imports spreadsheet rows that mark which stores may not carry which product options, and writes
 * them into STRMTR_COM in one of three layouts chosen by the PROJECT general setting. In the first
 * and last layouts every data row is checked against the master tables loaded into memory, and
 * only when the whole sheet is error-free is each row upserted and saved one at a time. The
 * VALTATRO layout parses the rows, reports unknown option codes and goes on anyway, computing a
 * forbidden flag for each line and store from store attributes. It then replaces the matching
 * records with a raw delete or truncate plus a bulk insert inside one transaction. The caller gets
 * back a list of error or progress messages, or only the exception text if something throws.
 */
using ControllerLib;
using EltevanEntitiyLibrarySc;
using EltevanRepositoryLibrary;
using EltevanSurrogateLibrary;
using EltevanSurrogateLibrary.Dagitim;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Dynamic;
using System.Linq;
using ControllerLib.Base;

namespace ElroNor
{
    public partial class DagitimOperasyonlariN : BaseDbControllerWithUser
    {
        /// <summary>
        /// Row 0 of xldata is treated as a header and skipped by every layout; the returned list
        /// holds validation errors, progress messages or, after a failure, only the exception text.
        /// </summary>
        public List<string> importStrMtrCom(object[][] xldata, long userId)
        {
            // Read outside the try block, so a failure here reaches the caller instead of being
            // turned into a message; any value other than the two checked below selects the final
            // layout.
            var proje = dpeSc.GENERAL_SETTINGS.Where(p => p.CODE == "PROJECT").Select(p => p.VALUE_STR)
                .FirstOrDefault();
            var result = new List<string>();
            try
            {
                // Cells are addressed as values[row, column] from here on.
                var values = this.To2DArray(xldata);
                if (proje == "RENRIREX")
                {
                    // Option codes and ids are loaded once, so the checks and id lookups below run
                    // in memory and not as one query per row.
                    var optIds = dpeSc.MATERIAL_OPTION.Select(p => new GENERIC_SURROGATE
                        { ID1 = p.ID, STRVAL1 = p.CODE }).ToList();
                    // A store code resolves to the store's default warehouse id, or 1 when it has
                    // none, and that warehouse id is what gets stored as WH_ID.
                    var storeIds = dpeSc.STORE.Select(p => new tOption
                        { ID = (p.DEFAULT_WH_ID ?? 1), CODE = p.CODE}).ToArray();
                    var sezons = dpeSc.SEASON.ToArray();
                    // The row number in each message is this array index, so the first data row is
                    // reported as 1; a null cell in columns 0 to 2 throws here and ends in the
                    // outer catch.
                    for (var i = 1; i < values.GetLength(0); i++)
                    {
                        if (!optIds.Select(p => p.STRVAL1).Contains(values[i, 0].ToString()))
                            result.Add(i.ToString() + ". satırda hata! " + values[i, 0].ToString() +
                                       " option kodu veritabanında kayıtlı değil.");
                        if (!sezons.Select(p => p.CODE).Contains(values[i, 1].ToString()))
                            result.Add(i.ToString() + ". satırda hata! " + values[i, 1].ToString() +
                                       " sezonu veritabanında kayıtlı değil.");
                        if (!storeIds.Select(p => p.CODE).Contains(values[i, 2].ToString()))
                            result.Add(i.ToString() + ". satırda hata! " + values[i, 2].ToString() +
                                       " mağazası veritabanında kayıtlı değil.");
                    }

                    // Writing starts only when no row of the sheet produced an error.
                    if (result.Count == 0)
                    {
                        result.Add("İçe aktarım başarılı.");
                        for (var i = 1; i < values.GetLength(0); i++)
                        {
                            // This layout always writes company 1.
                            var cid = 1L;
                            var oid = optIds.Where(z => z.STRVAL1 == values[i, 0].ToString()).Select(z => z.ID1 ?? 1)
                                .FirstOrDefault();
                            var sid = sezons.Where(x => x.CODE == values[i, 1].ToString()).Select(x => x.ID)
                                .FirstOrDefault();
                            var mid = storeIds.Where(z => z.CODE == values[i, 2].ToString()).Select(z => z.ID)
                                .FirstOrDefault();
                            var forbidden = 0;
                            try
                            {
                                // Any value Convert.ToInt32 cannot parse, such as an empty cell or
                                // "x", is stored as -1 instead of failing the import; "1" is
                                // stored as 1.
                                forbidden = Convert.ToInt32(values[i, 3].ToString());
                            }
                            catch (Exception)
                            {
                                forbidden = -1;
                            }

                            // The join with STORE keeps only records whose warehouse is some
                            // store's default warehouse; the key is option, warehouse, season and
                            // company.
                            var existing = dpeSc.STRMTR_COM
                                .Join(dpeSc.STORE, p => p.WH_ID, s => s.DEFAULT_WH_ID, (p, s) => new { p = p, s = s })
                                .Where(h => h.p.OPTION_ID == oid && h.p.WH_ID == mid && h.p.SEASON_ID == sid && h.p.COMPANY_ID == cid)
                                .Select(h => h.p).FirstOrDefault();
                            // A new record is added when no match exists; otherwise only the flag,
                            // user and date of the match are overwritten.
                            if (existing == null)
                            {
                                var newSsLine = new STRMTR_COM();
                                newSsLine.OPTION_ID = oid;
                                newSsLine.WH_ID = mid;
                                newSsLine.FORBIDDEN = forbidden;
                                newSsLine.REC_DATE = DateTime.Now.Date;
                                newSsLine.DST_ID = 0;
                                newSsLine.SEASON_ID = sid;
                                newSsLine.COMPANY_ID = cid;
                                newSsLine.USER_ID = userId;
                                dpeSc.STRMTR_COM.Add(newSsLine);
                            }
                            else
                            {
                                existing.FORBIDDEN = forbidden;
                                existing.USER_ID = userId;
                                existing.REC_DATE = DateTime.Now.Date;
                            }

                            // Saving after each row means rows already processed stay saved if a
                            // later row throws.
                            dpeSc.SaveChanges();
                        }
                    }
                }
                else if (proje == "VALTATRO")
                {
                    // Reset to 0 for every store inside the loop below; 1 means the option is
                    // forbidden in that store.
                    int kt;
                    // Holds one entry per usable row: column 1 is the option code, 3 and 4 are
                    // codes matched against store attributes, and 5 is the category word.
                    var _el = new List<GENERIC_SURROGATE>();
                    for (var i = 1; i < values.GetLength(0); i += 1)
                        try
                        {
                            // Rows with an empty column 1 are skipped; a row whose columns 3-5 are
                            // empty throws, is logged, skipped and reported as an error.
                            if (values[i, 1] != null)
                            {
                                var ll = new GENERIC_SURROGATE()
                                {
                                    STRVAL1 = values[i, 1].ToString(),
                                    STRVAL2 = values[i, 3].ToString(),
                                    STRVAL3 = values[i, 4].ToString(),
                                    STRVAL4 = values[i, 5].ToString()
                                };
                                _el.Add(ll);
                            }
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex);
                            result.Add(i.ToString() + ". satırda hata! " + ex.Message);
                        }


                    var optIds = dpeSc.MATERIAL_OPTION.Select(p => new GENERIC_SURROGATE
                        { ID1 = p.ID, STRVAL1 = p.CODE }).ToList();

                    // Only stores with ATTRIBUTE11_ID above zero take part; ID2 holds that
                    // attribute, ID3 to ID9 the attributes tested against column 3, and ID10 to
                    // ID13 those tested against column 4.
                    var storeIds = dpeSc.STORE.Where(p => p.ATTRIBUTE11_ID > 0).Select(p =>
                        new GENERIC_SURROGATE
                        {
                            ID1 = (p.DEFAULT_WH_ID ?? 1), STRVAL1 = p.CODE, ID2 = p.ATTRIBUTE11_ID,
                            ID3 = p.ATTRIBUTE12_ID, ID4 = p.ATTRIBUTE13_ID, ID5 = p.ATTRIBUTE14_ID,
                            ID6 = p.ATTRIBUTE15_ID, ID7 = p.ATTRIBUTE16_ID, ID8 = p.ATTRIBUTE17_ID,
                            ID9 = p.ATTRIBUTE18_ID, ID10 = p.ATTRIBUTE5_ID, ID11 = p.ATTRIBUTE6_ID,
                            ID12 = p.ATTRIBUTE7_ID, ID13 = p.ATTRIBUTE8_ID
                        }).ToList();
                    var sezons = dpeSc.SEASON.ToArray();
                    // These messages name only the option code, not the row.
                    for (var i = 0; i < _el.Count; i++)
                        if (!optIds.Select(p => p.STRVAL1).Contains(_el[i].STRVAL1))
                            result.Add(_el[i].STRVAL1 + " option kodu veritabanında kayıtlı değil.");
                    // Unknown option codes and rows with empty cells are reported but do not stop
                    // the import; those lines are simply left out when building rows.
                    if (result.Count == 0)
                        result.Add("İçe aktarım başarılı.");


                    Console.WriteLine("----- End of Controls ----");

                    var allData = new List<STRMTR_COM>();
                    var counter = 0;
                    foreach (var xline in _el)
                    {
                        // Counts every parsed line, including those with an unknown option, for
                        // the progress output below.
                        counter++;
                        if (optIds.Select(p => p.STRVAL1).Contains(xline.STRVAL1))
                        {
                            var flag = 0;
                            // The category is matched without regard to case; any other word gives
                            // flag 3, which forbids the option in every store.
                            if (xline.STRVAL4.ToUpper() == "ORTAK")
                                flag = 0;
                            else if (xline.STRVAL4.ToUpper() == "SEZON")
                                flag = 1;
                            else if (xline.STRVAL4.ToUpper() == "OUTLET")
                                flag = 2;
                            else
                                flag = 3;
                            // Each line with a known option yields one record per selected store,
                            // so the output size is lines times stores.
                            foreach (var store in storeIds)
                            {
                                kt = 0;
                                // The first true condition sets kt to 1; if none holds it stays 0.
                                // For category "SEZON" (flag 1), column 3 "3" and column 4 "05", a
                                // store with ID2 = 1, ID5 = 1 and ID11 = 0 passes the flag and "3"
                                // checks but fails the "05" check, so kt is 1; codes outside the
                                // listed ones add no condition.
                                if (flag == 3)
                                    kt = 1;
                                else if (flag != store.ID2)
                                    kt = 1;
                                else if (xline.STRVAL2 == "1" && store.ID3 != 1)
                                    kt = 1;
                                else if (xline.STRVAL2 == "2" && store.ID4 != 1)
                                    kt = 1;
                                else if (xline.STRVAL2 == "3" && store.ID5 != 1)
                                    kt = 1;
                                else if (xline.STRVAL2 == "4" && store.ID6 != 1)
                                    kt = 1;
                                else if (xline.STRVAL2 == "5" && store.ID7 != 1)
                                    kt = 1;
                                else if (xline.STRVAL2 == "6" && store.ID8 != 1)
                                    kt = 1;
                                else if (xline.STRVAL2 == "9" && store.ID9 != 1)
                                    kt = 1;
                                else if (xline.STRVAL3 == "02" && store.ID10 != 1)
                                    kt = 1;
                                else if (xline.STRVAL3 == "05" && store.ID11 != 1)
                                    kt = 1;
                                else if (xline.STRVAL3 == "07" && store.ID12 != 1)
                                    kt = 1;
                                else if (xline.STRVAL3 == "08" && store.ID13 != 1)
                                    kt = 1;

                                // Season and company are always 1 in this layout, so those two
                                // columns never vary among the records built here.
                                var newSsLine = new STRMTR_COM
                                {
                                    COMPANY_ID = 1,
                                    OPTION_ID = optIds.Where(z => z.STRVAL1 == xline.STRVAL1).Select(z => z.ID1 ?? 1)
                                        .FirstOrDefault(),
                                    SEASON_ID = 1,
                                    WH_ID = store.ID1 ?? 1,
                                    USER_ID = userId,
                                    FORBIDDEN = kt,
                                    DST_ID = 0,
                                    REC_DATE = DateTime.Now.Date
                                };
                                allData.Add(newSsLine);
                            }
                        }

                        // Prints progress every 1000 lines; the total shown is the sheet's row
                        // count including the header.
                        if (counter % 1000 == 0)
                            Console.WriteLine("{0} of {1} stored...", counter, values.GetLength(0));
                    }

                    Console.WriteLine("----- Plms is built ----");
                    // With no records built, nothing is deleted or inserted.
                    if (allData.Count() > 0)
                    {
                        var sqlDelete = "";
                        // With more than 9999 parsed lines the whole table is emptied; otherwise
                        // only the keys about to be inserted are deleted.
                        if (_el.Count > 9999)
                        {
                            sqlDelete = "truncate table [DataPortRenvaren].[dst].[STRMTR_COM]";
                            Console.WriteLine("----- Table Truncated ----");
                        }
                        else
                        {
                            foreach (var p in allData)
                            {
                                // One DELETE per new record, keyed on the same four columns that
                                // identify a record, so repeated keys give repeated statements.
                                sqlDelete +=
                                    $" DELETE [DataPortRenvaren].[dst].[STRMTR_COM] WHERE OPTION_ID={p.OPTION_ID} and WH_ID = {p.WH_ID} and SEASON_ID={p.SEASON_ID} and COMPANY_ID={p.COMPANY_ID}; " +
                                    Environment.NewLine;
                            }

                            Console.WriteLine("----- Old Records Deleted ----");
                        }

                        // The delete and the insert below commit together, or neither does.
                        using var transaction = dpeSc.Database.BeginTransaction();
                        var beg = DateTime.Now;
                        Console.WriteLine(" Db kayıt Bağladı {0} Kayıt...", allData.Count);
                        if (sqlDelete.Length > 0)
                        {
                            result.Add("Eski Kayıtlar Siliniyor...");
                            // The timeout is in seconds and applies to the single batch of deletes
                            // or the truncate.
                            dpeSc.Database.CommandTimeout = 360000;
                            dpeSc.Database.ExecuteSqlCommand(sqlDelete);
                            dpeSc.SaveChanges();
                            result.Add("Eski Kayıtlar Silindi...");
                            Console.WriteLine("Delete sql uygulandı. ");
                        }

                        result.Add("Yeni Kayıtlar Ekleniyor...");
                        // The bulk insert gets the transaction's underlying connection transaction
                        // so it runs in the same unit of work as the delete above.
                        this.BulkInsertAll(allData.Distinct().ToArray(), "[DataPortRenvaren].[dst].[STRMTR_COM]", transaction.UnderlyingTransaction);
                        // If anything throws before this line, disposing the transaction at the
                        // end of the block rolls back the delete as well, and the outer catch
                        // reports the error.
                        transaction.Commit();
                        Console.WriteLine("Stores  Ok {0} sn", (DateTime.Now - beg));
                        result.Add("Yeni Kayıtlar Eklendi...");
                    }
                }
                else
                {
                    // Each option is joined with its color and style: STRVAL1 is the style code,
                    // STRVAL2 the color code, and ID2 the style's company.
                    var optIds = dpeSc.MATERIAL_OPTION.Join(dpeSc.MATERIAL_COLOR, p => p.COLOR_ID, r => r.ID,
                        (p, r) => new { p, r }).Join(dpeSc.MATERIAL_STYLE, h => h.p.STYLE_ID, s => s.ID,
                        (h, s) => new GENERIC_SURROGATE
                        {
                            ID1 = h.p.ID, ID2 = s.COMPANY_ID,
                            STRVAL1 = s.CODE, STRVAL2 = h.r.CODE
                        }).ToList();
                    var storeIds = dpeSc.STORE.Select(p => new tOption
                        { ID = (p.DEFAULT_WH_ID ?? 1), CODE = p.CODE }).ToArray();
                    // Companies are matched by code against column 5 of the sheet.
                    var marks = dpeSc.COMPANY.Select(p => new tMarka { ID = p.ID, CODE = p.CODE }).ToArray();
                    var sezons = dpeSc.SEASON.ToArray();
                    for (var i = 1; i < values.GetLength(0); i++)
                    {
                        if (!optIds.Select(p => p.STRVAL1).Contains(values[i, 0].ToString()))
                            result.Add(i.ToString() + ". satırda hata! " + values[i, 0].ToString() +
                                       " ürün kodu veritabanında kayıtlı değil.");
                        // Color codes from the database are trimmed before comparison, but the
                        // cell value is compared as it is.
                        if (!optIds.Select(p => p.STRVAL2.Trim()).Contains(values[i, 1].ToString()))
                            result.Add(i.ToString() + ". satırda hata! " + values[i, 1].ToString() +
                                       " rengi veritabanında kayıtlı değil.");
                        if (!sezons.Select(p => p.CODE).Contains(values[i, 2].ToString()))
                            result.Add(i.ToString() + ". satırda hata! " + values[i, 2].ToString() +
                                       " sezonu veritabanında kayıtlı değil.");
                        if (!storeIds.Select(p => p.CODE).Contains(values[i, 3].ToString()))
                            result.Add(i.ToString() + ". satırda hata! " + values[i, 3].ToString() +
                                       " mağazası veritabanında kayıtlı değil.");
                        // Each check is independent, so a row may report several errors; the
                        // style and the color must also name an option of that company.
                        if (!marks.Select(p => p.CODE).Contains(values[i, 5].ToString()))
                            result.Add(i.ToString() + ". satırda hata! " + values[i, 5].ToString() +
                                       " markası veritabanında kayıtlı değil.");
                        if (!optIds.Any(z => z.STRVAL1 == values[i, 0].ToString() && z.STRVAL2.Trim() == values[i, 1].ToString() &&
                                             z.ID2 == marks.Where(m => m.CODE == values[i, 5].ToString()).Select(m => m.ID).FirstOrDefault()))
                            result.Add(i.ToString() + ". satırda hata! " + values[i, 0].ToString() + " " + values[i, 1].ToString() +
                                       " option'ı " + values[i, 5].ToString() + " markasında kayıtlı değil.");
                    }

                    if (result.Count == 0)
                    {
                        result.Add("İçe aktarım başarılı.");
                        for (var i = 1; i < values.GetLength(0); i++)
                        {
                            // Company comes from column 5 here, instead of being fixed at 1.
                            var cid = marks.Where(z => z.CODE == values[i, 5].ToString()).Select(z => z.ID)
                                .FirstOrDefault();
                            // The style/color/company combination was checked above.
                            var oid = optIds.Where(z => z.STRVAL1 == values[i, 0].ToString() &&
                                                        z.STRVAL2.Trim() == values[i, 1].ToString() && z.ID2 == cid)
                                .Select(z => z.ID1 ?? 1).FirstOrDefault();
                            var sid = sezons.Where(x => x.CODE == values[i, 2].ToString()).Select(x => x.ID)
                                .FirstOrDefault();
                            var mid = storeIds.Where(z => z.CODE == values[i, 3].ToString()).Select(z => z.ID)
                                .FirstOrDefault();
                            var forbidden = 0;
                            try
                            {
                                forbidden = Convert.ToInt32(values[i, 4].ToString());
                            }
                            catch (Exception)
                            {
                                forbidden = -1;
                            }

                            var existing = dpeSc.STRMTR_COM
                                .Join(dpeSc.STORE, p => p.WH_ID, s => s.DEFAULT_WH_ID, (p, s) => new { p = p, s = s })
                                .Where(h => h.p.OPTION_ID == oid && h.p.WH_ID == mid && h.p.SEASON_ID == sid && h.p.COMPANY_ID == cid)
                                .Select(h => h.p).FirstOrDefault();
                            if (existing == null)
                            {
                                var newSsLine = new STRMTR_COM();
                                newSsLine.OPTION_ID = oid;
                                newSsLine.WH_ID = mid;
                                newSsLine.FORBIDDEN = forbidden;
                                // This layout stores the full timestamp, whereas the RENRIREX
                                // layout stores only the date.
                                newSsLine.REC_DATE = DateTime.Now;
                                newSsLine.DST_ID = 0;
                                newSsLine.SEASON_ID = sid;
                                newSsLine.COMPANY_ID = cid;
                                newSsLine.USER_ID = userId;
                                dpeSc.STRMTR_COM.Add(newSsLine);
                            }
                            else
                            {
                                existing.FORBIDDEN = forbidden;
                                existing.USER_ID = userId;
                                existing.REC_DATE = DateTime.Now;
                            }

                            // As in the first layout, each row is saved on its own.
                            dpeSc.SaveChanges();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception outside the per-row catch discards all messages collected so far,
                // so the caller sees only the exception text.
                Console.WriteLine(ex);
                result.Clear();
                result.Add(ex.ToString());
            }

            // An empty list is possible only in the VALTATRO layout when no option code is
            // reported unknown, which adds the success message anyway, so an empty result does not
            // occur on normal completion.
            return result;
        }
    }
}
