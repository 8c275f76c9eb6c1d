/*
 * Imports per-store minimum and maximum stock limits from a sheet given as rows of cells. Row 0
 * holds the column headers, which are quoted in error messages, and data starts at row 1. The
 * PROJECT setting picks one of three sheet layouts. Each branch loads lookup tables, checks every
 * data row against them and records one message per unmatched cell. Only when no message was
 * recorded does it build MINMAX_LIMIT rows, remove old limits and bulk insert the new ones inside
 * one transaction. The returned list holds the row errors, the success and progress messages, or
 * the text of the exception that ended the run.
 */
using ControllerLib.Base;
using EltevanEntitiyLibrarySc;
using EltevanSurrogateLibrary.Dagitim;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace ElroNor
{
    public partial class DagitimOperasyonlariN : BaseDbControllerWithUser
    {
        /// <summary>
        /// The result is always a non-null list. A caller tells the cases apart only by the message
        /// text: row errors, progress messages, or a single exception text.
        /// </summary>
        public List<string> importMinMaxLimit(object[][] xldata)
        {
            // Only "RENRIREX", "BR" and "EREN" are handled. Any other value, or no setting,
            // returns an empty list and changes nothing.
            var firmKodu = dpeSc.GENERAL_SETTINGS.Where(p=>p.CODE == "PROJECT").Select(p => p.VALUE_STR).FirstOrDefault();
            // Every returned message goes into dpManuel. Its count decides whether validation
            // passed, so success and progress messages are added only after that check.
            List<string> dpManuel = new List<string>();
            // liste is indexed [row, column] throughout. GetLength(0) is the row count including
            // the header row.
            var liste = To2DArray<object>(xldata);
            try
            {
                #region RENRIREX
                if (firmKodu == "RENRIREX")
                {

                    // Each lookup pairs an ID with the text that a sheet cell must equal exactly
                    // (case-sensitive). In the builds below, a null ID1 becomes 1 and a code with
                    // no match becomes 0 through FirstOrDefault.
                    var beden = dpeSc.ENUM_DETAIL.Where(x => x.MASTER_ID == 9).Select(p => new GENERIC_SURROGATE() { ID1 = p.VALUE_ID, STRVAL1 = p.VALUE_DISPLAY }).ToArray();
                    var op = dpeSc.ENUM_DETAIL.Where(x => x.MASTER_ID == 7).Select(p => new GENERIC_SURROGATE() { ID1 = p.VALUE_ID, STRVAL1 = p.VALUE_DISPLAY }).ToArray();
                    var renk = dpeSc.ENUM_DETAIL.Where(x => x.MASTER_ID == 8).Select(p => new GENERIC_SURROGATE() { ID1 = p.VALUE_ID, STRVAL1 = p.VALUE_DISPLAY }).ToArray();
                    // Only stores with CLOSED == 0 are loaded, so a closed store's code fails
                    // validation like an unknown one.
                    var magaza = dpeSc.STORE.Where(x => x.CLOSED == 0).Select(p => new GENERIC_SURROGATE() { ID1 = p.ID, STRVAL1 = p.CODE }).ToArray();
                    // The sheet's product code is compared after left-padding with zeros to 18
                    // characters. For example, "12345" is looked up as "000000000000012345".
                    var urun = dpeSc.MATERIAL_PRODUCT.Select(p => new GENERIC_SURROGATE() { STRVAL1 = p.CODE, ID1 = p.ID }).ToArray();
                    // Row 0 is skipped because it is the header row. i is both the array index and
                    // the row number shown in the message.
                    for (int i = 1; i < liste.GetLength(0); i++)
                    {

                        if (!magaza.Select(x => x.STRVAL1).Contains(liste[i, 0].ToString()))
                            dpManuel.Add(i + ". satırda hata! " + liste[0, 0] + " kayıtlı değil. (" + liste[i, 0] + ")");
                        // Column 4 chooses how the row names its product. Null, empty or "0" means
                        // columns 1–3 give size, option and color by display text. Anything else
                        // must be a product code.
                        if (!(liste[i, 4] != null && liste[i, 4].ToString() != "" && liste[i, 4].ToString() != "0"))
                        {
                            if (!beden.Select(x => x.STRVAL1).Contains(liste[i, 1].ToString()))
                                dpManuel.Add(i + ". satırda hata! " + liste[0, 1] + " kayıtlı değil. (" + liste[i, 1] + ")");
                            if (!op.Select(x => x.STRVAL1).Contains(liste[i, 2].ToString()))
                                dpManuel.Add(i + ". satırda hata! " + liste[0, 2] + " kayıtlı değil. (" + liste[i, 2] + ")");
                            if (!renk.Select(x => x.STRVAL1).Contains(liste[i, 3].ToString()))
                                dpManuel.Add(i + ". satırda hata! " + liste[0, 3] + " kayıtlı değil. (" + liste[i, 3] + ")");
                        }
                        else if (!urun.Select(x => x.STRVAL1).Contains(liste[i, 4].ToString().PadLeft(18, '0')))
                            dpManuel.Add(i + ". satırda hata! " + liste[0, 4] + " kayıtlı değil. (" + liste[i, 4] + ")");
                    }
                    // Any validation message stops this layout here. The list is returned holding
                    // only the errors, and nothing is written.
                    if (dpManuel.Count == 0)
                    {
                        // The success message is added before any write; if a write throws, the
                        // catch replaces the whole list. With only a header row, this message is
                        // returned alone and nothing is written.
                        dpManuel.Add("İçe aktarım başarılı.");
                        var limit = new List<MINMAX_LIMIT>();

                        for (int i = 1; i < liste.GetLength(0); i++)
                        {
                            // Convert.ToString turns a null cell into "", so a null column 4 takes
                            // the attribute path. On that path, attributes 1–3 come from the
                            // lookups and attribute 4 is 0. For a product row, attributes 1–3 are
                            // 1 and attribute 4 is the product ID. If column 4 is "0", the padded
                            // code is eighteen zeros, which gives 0 unless a product has that
                            // code. MIN_QTY and MAX_QTY come from columns 5 and 6. A blank or
                            // non-numeric quantity throws into the catch.
                            MINMAX_LIMIT rs = new MINMAX_LIMIT()
                            {

                                STORE_ID = magaza.Where(x => x.STRVAL1 == liste[i, 0].ToString()).Select(x => x.ID1 ?? 1).FirstOrDefault(),
                                MATERIAL_ATTRIBUTE1_ID = (Convert.ToString(liste[i, 4]) == "" || Convert.ToString(liste[i, 4]) == "0") ?(
                                beden.Where(x => x.STRVAL1 == liste[i, 1].ToString()).Select(x => x.ID1 ?? 1).FirstOrDefault()) :1,
                                MATERIAL_ATTRIBUTE2_ID = (Convert.ToString(liste[i, 4]) == "" || Convert.ToString(liste[i, 4]) == "0")? (
                                op.Where(x => x.STRVAL1 == liste[i, 2].ToString()).Select(x => x.ID1 ?? 1).FirstOrDefault()): 1,
                                MATERIAL_ATTRIBUTE3_ID = (Convert.ToString(liste[i, 4]) == "" || Convert.ToString(liste[i, 4]) == "0") ?(
                                renk.Where(x => x.STRVAL1 == liste[i, 3].ToString()).Select(x => x.ID1 ?? 1).FirstOrDefault()) :1,
                                MATERIAL_ATTRIBUTE4_ID = Convert.ToString(liste[i, 4]) != "" ? (
                                urun.Where(x => x.STRVAL1 == liste[i, 4].ToString().PadLeft(18, '0')).Select(x => x.ID1 ?? 1).FirstOrDefault()) : 0,
                                MIN_QTY = Convert.ToInt32(liste[i, 5].ToString()),
                                MAX_QTY = Convert.ToInt32(liste[i, 6].ToString()),
                            };
                            limit.Add(rs);
                        }

                        if (limit.Count() > 0)
                        {
                            // The delete and the insert below commit together, or neither does.
                            using var transaction = dpeSc.Database.BeginTransaction();


                            // All deletes are concatenated into one batch and sent in a single
                            // call.
                            var sqlStr = "";
                            foreach (var item in limit)
                            {
                                // An attribute 4 of 0 marks an attribute-based limit, which is
                                // deleted by store and the three attribute IDs. Any other value is
                                // deleted by store and product ID. For example, store 5 with
                                // product 120 gives "DELETE ... WHERE MATERIAL_ATTRIBUTE4_ID=120
                                // and STORE_ID=5;".
                                if (item.MATERIAL_ATTRIBUTE4_ID == 0)
                                    sqlStr += string.Format(" DELETE [DataPortRenvaren].[dst].[MINMAX_LIMIT] WHERE MATERIAL_ATTRIBUTE1_ID={0} and MATERIAL_ATTRIBUTE2_ID = {1} and MATERIAL_ATTRIBUTE3_ID={2} and STORE_ID={3}; "
                                        , item.MATERIAL_ATTRIBUTE1_ID, item.MATERIAL_ATTRIBUTE2_ID, item.MATERIAL_ATTRIBUTE3_ID, item.STORE_ID) + Environment.NewLine;
                                else
                                    sqlStr += string.Format(" DELETE [DataPortRenvaren].[dst].[MINMAX_LIMIT] WHERE MATERIAL_ATTRIBUTE4_ID={0} and STORE_ID={1}; ", item.MATERIAL_ATTRIBUTE4_ID, item.STORE_ID) + Environment.NewLine;

                            }

                            Console.WriteLine("----- STORE ----");
                            // Timing and counts go only to the console. The caller sees just the
                            // messages in dpManuel.
                            var dbInsertDt = DateTime.Now;
                            Console.WriteLine($" Db kayıt Bağladı {limit.Count} Kayıt...");
                            if (sqlStr.Length > 0)
                            {
                                dpManuel.Add("Eski Kayıtlar Siliniyor...");
                                // The deletes run before the insert, so a limit replaced by this
                                // sheet is not left alongside its new row.
                                dpeSc.Database.ExecuteSqlCommand(sqlStr);
                                // The raw delete is already executed by ExecuteSqlCommand.
                                // SaveChanges only flushes whatever changes the context is
                                // tracking.
                                dpeSc.SaveChanges();
                                dpManuel.Add("Eski Kayıtlar Silindi...");
                                Console.WriteLine("Delete sql uygulandı. ");
                            }
                            dpManuel.Add("Yeni Kayıtlar Ekleniyor...");
                            // The bulk insert runs in the transaction of the delete.
                            BulkInsertAll(limit.Distinct().ToArray(), "[DataPortRenvaren].[dst].[MINMAX_LIMIT]", transaction.UnderlyingTransaction);
                            // Commit runs only after BulkInsertAll returns. If the insert throws,
                            // the using disposes the transaction without committing.
                            transaction.Commit();

                            Console.WriteLine("Stores  Ok {0} sn", DateTime.Now - dbInsertDt);
                            dpManuel.Add("Yeni Kayıtlar Eklendi...");
                        }
                    }
                }
                #endregion
                // The BR layout uses column 0 for the product code, 1 for type, 2 for color, 3 for
                // store, 4 for size, 5 for measure and 6 for the minimum quantity. A blank cell in
                // columns 1–4 skips its check instead of failing it.
                if (firmKodu == "BR")
                {
                    var tip = dpeSc.ENUM_DETAIL.Where(x => x.MASTER_ID == 46).Select(p => new GENERIC_SURROGATE() { ID1 = p.VALUE_ID, STRVAL1 = p.VALUE_DISPLAY }).ToArray();
                    // Color and size codes are upper-cased here, but the sheet cells in columns 2
                    // and 4 are not. Those cells therefore match, in validation and in the build,
                    // only if already written in upper case.
                    var renk = dpeSc.MATERIAL_COLOR.Select(p => new GENERIC_SURROGATE() { ID1 = p.ID, STRVAL1 = p.CODE.ToUpper() }).ToArray();
                    var beden = dpeSc.MATERIAL_SIZE.Select(p => new GENERIC_SURROGATE() { ID1 = p.ID, STRVAL1 = p.CODE.ToUpper() }).ToArray();
                    var measure = dpeSc.ENUM_DETAIL.Where(x => x.MASTER_ID == 50).Select(p => new GENERIC_SURROGATE() { ID1 = p.VALUE_ID, STRVAL1 = p.VALUE_DISPLAY }).ToArray();
                    var magaza = dpeSc.STORE.Where(x => x.CLOSED == 0).Select(p => new GENERIC_SURROGATE() { ID1 = p.ID, STRVAL1 = p.CODE }).ToArray();
                    var urun = dpeSc.MATERIAL_PRODUCT.Select(p => new GENERIC_SURROGATE() { STRVAL1 = p.CODE, ID1 = p.ID }).ToArray();
                    for (int i = 1; i < liste.GetLength(0); i++)
                    {
                        // The sheet value is upper-cased for this check and for the STORE_ID
                        // lookup below.
                        if (!magaza.Select(x => x.STRVAL1).Contains(liste[i, 3].ToString().ToUpper()) && liste[i, 3].ToString() != "")
                            dpManuel.Add(i + ". satırda hata! " + liste[0, 3] + " kayıtlı değil. (" + liste[i, 3] + ")");
                        // A null, empty or "0" column 0 sends the row to the attribute checks.
                        // Otherwise column 0 must equal a product code exactly, with no zero
                        // padding, unlike the RENRIREX layout.
                        if (!(liste[i, 0] != null && liste[i, 0].ToString() != "" && liste[i, 0].ToString() != "0"))
                        {
                            if (!tip.Select(x => x.STRVAL1).Contains(liste[i, 1].ToString()) && liste[i, 1].ToString() != "")
                                dpManuel.Add(i + ". satırda hata! " + liste[0, 1] + " kayıtlı değil. (" + liste[i, 1] + ")");
                            if (!renk.Select(x => x.STRVAL1).Contains(liste[i, 2].ToString()) && liste[i, 2].ToString() != "")
                                dpManuel.Add(i + ". satırda hata! " + liste[0, 2] + " kayıtlı değil. (" + liste[i, 2] + ")");
                            if (!beden.Select(x => x.STRVAL1).Contains(liste[i, 4].ToString()) && liste[i, 4].ToString() != "")
                                dpManuel.Add(i + ". satırda hata! " + liste[0, 4] + " kayıtlı değil. (" + liste[i, 4] + ")");
                        }
                        else if (!urun.Select(x => x.STRVAL1).Contains(liste[i, 0].ToString()))
                            dpManuel.Add(i + ". satırda hata! " + liste[0, 0] + " kayıtlı değil. (" + liste[i, 0] + ")");
                    }

                    if (dpManuel.Count == 0)
                    {
                        dpManuel.Add("İçe aktarım başarılı.");
                        var limit = new List<MINMAX_LIMIT>();
                        for (int i = 1; i < liste.GetLength(0); i++)
                        {
                            // A row is built when column 0 is non-null or column 1 is non-empty. A
                            // row whose column 0 is null and whose column 1 is empty is skipped
                            // without a message.
                            if (liste[i, 0] != null || liste[i, 1].ToString() != "")
                            {
                                // Attributes 1–3 come from columns 1, 2 and 4 only when column 0
                                // is null or empty; otherwise they are 1. Because && binds tighter
                                // than ||, attribute 4 is looked up in measure from column 5 only
                                // when column 0 is blank and column 5 is non-null. In every other
                                // case it is 1. MAX_QTY is always 0 in this layout.
                                // MATERIAL_ATTRIBUTE5_ID is the product ID when column 0 is
                                // non-null, and 0 for a code with no match.
                                MINMAX_LIMIT rs = new MINMAX_LIMIT()
                                {

                                    STORE_ID = magaza.Where(x => x.STRVAL1 == liste[i, 3].ToString().ToUpper()).Select(x => x.ID1 ?? 1).FirstOrDefault(),
                                    MATERIAL_ATTRIBUTE1_ID = !(liste[i, 0] != null && liste[i, 0].ToString() != "") ? (
                                    tip.Where(x => x.STRVAL1 == liste[i, 1].ToString()).Select(x => x.ID1 ?? 1).FirstOrDefault()) : 1,
                                    MATERIAL_ATTRIBUTE2_ID = !(liste[i, 0] != null && liste[i, 0].ToString() != "") ? (
                                    renk.Where(x => x.STRVAL1 == liste[i, 2].ToString()).Select(x => x.ID1 ?? 1).FirstOrDefault()) : 1,
                                    MATERIAL_ATTRIBUTE3_ID = !(liste[i, 0] != null && liste[i, 0].ToString() != "") ? (
                                    beden.Where(x => x.STRVAL1 == liste[i, 4].ToString()).Select(x => x.ID1 ?? 1).FirstOrDefault()) : 1,
                                    MATERIAL_ATTRIBUTE4_ID = !(liste[i, 0] != null && liste[i, 0].ToString() != "" || liste[i, 5]==null)? (
                                    measure.Where(x => x.STRVAL1 == liste[i, 5].ToString()).Select(x => x.ID1 ?? 1).FirstOrDefault()): 1,
                                    MIN_QTY = Convert.ToInt32(liste[i, 6].ToString()),
                                    MAX_QTY = 0,
                                    MATERIAL_ATTRIBUTE5_ID = liste[i, 0] != null ? (
                                    urun.Where(x => x.STRVAL1 == liste[i, 0].ToString()).Select(x => x.ID1 ?? 1).FirstOrDefault()) : 0,
                                };
                                limit.Add(rs);
                            }
                        }
                        if (limit.Count() > 0)
                        {

                            // The delete and the insert below commit together, or neither does.
                            using var transaction = dpeSc.Database.BeginTransaction();

                            var sqlStr = "";
                            // TRUNCATE removes every existing limit for all stores, not only the
                            // ones this sheet replaces. After commit the table holds just what the
                            // insert below writes.
                            sqlStr += "TRUNCATE TABLE [DataPortRenvaren].[dst].[MINMAX_LIMIT];";

                            Console.WriteLine("----- STORE ----");
                            var dbInsertDt = DateTime.Now;
                            Console.WriteLine($" Db kayıt Bağladı {limit.Count} Kayıt...");
                            if (sqlStr.Length > 0)
                            {
                                dpManuel.Add("Eski Kayıtlar Siliniyor...");
                                dpeSc.Database.ExecuteSqlCommand(sqlStr);
                                dpeSc.SaveChanges();
                                dpManuel.Add("Eski Kayıtlar Silindi...");
                                Console.WriteLine("Delete sql uygulandı. ");
                            }
                            dpManuel.Add("Yeni Kayıtlar Ekleniyor...");
                            BulkInsertAll(limit.Distinct().ToArray(), "[DataPortRenvaren].[dst].[MINMAX_LIMIT]", transaction.UnderlyingTransaction);
                            transaction.Commit();

                            Console.WriteLine("Stores  Ok {0} sn", DateTime.Now - dbInsertDt);
                            dpManuel.Add("Yeni Kayıtlar Eklendi...");
                        }

                    }
                }

                // The EREN layout uses column 0 for season, 1 for company, 2 for store, 3 for
                // option and 4 for size. Column 5 holds the maximum quantity and column 6 the
                // minimum. Products are found by option and size rather than by a code in the
                // sheet.
                if (firmKodu == "EREN")
                {
                    // oList and sList collect the IDs of matched options and sizes, so products
                    // can be fetched in one query.
                    List<long> oList = new List<long>();
                    List<long> sList = new List<long>();

                    var sezon = dpeSc.SEASON.Select(p => new GENERIC_SURROGATE() { ID1 = p.ID, STRVAL1 = p.CODE }).ToArray();
                    var firma = dpeSc.COMPANY.Select(p => new GENERIC_SURROGATE() { ID1 = p.ID, STRVAL1 = p.CODE }).ToArray();

                    // The company of the first data row limits the stores and options loaded for
                    // every row. A row naming another company can therefore fail its store and
                    // option checks. A code with no match gives 0, which loads no stores or
                    // options. A sheet with only a header row throws here and ends in the catch.
                    long cid = firma.Where(x => x.STRVAL1 == liste[1, 1].ToString()).Select(x => x.ID1 ?? 1).FirstOrDefault();

                    var magaza = dpeSc.STORE.Where(x => x.CLOSED == 0 && x.COMPANY_ID == cid).Select(p => new GENERIC_SURROGATE() { ID1 = p.ID, STRVAL1 = p.CODE }).ToArray();
                    var opt = dpeSc.MATERIAL_OPTION.Where(x => x.COMPANY_ID == cid).Select(p => new GENERIC_SURROGATE() { STRVAL1 = p.CODE.ToString(), ID1 = p.ID, ID2 = p.COMPANY_ID }).ToArray();

                    var beden = dpeSc.MATERIAL_SIZE.Select(p => new GENERIC_SURROGATE() { STRVAL1 = p.CODE.ToString(), ID1 = p.ID }).ToArray();

                    var tip = dpeSc.ENUM_DETAIL.Where(x => x.MASTER_ID == 6).Select(p => new GENERIC_SURROGATE() { ID1 = p.VALUE_ID, STRVAL1 = p.VALUE_DISPLAY }).ToArray();
                    var renk = dpeSc.ENUM_DETAIL.Where(x => x.MASTER_ID == 2).Select(p => new GENERIC_SURROGATE() { ID1 = p.VALUE_ID, STRVAL1 = p.VALUE_DISPLAY }).ToArray();
                    var op = dpeSc.ENUM_DETAIL.Where(x => x.MASTER_ID == 9).Select(p => new GENERIC_SURROGATE() { ID1 = p.VALUE_ID, STRVAL1 = p.VALUE_DISPLAY }).ToArray();

                    for (int i = 1; i < liste.GetLength(0); i++)
                    {
                        if (!sezon.Select(x => x.STRVAL1).Contains(liste[i, 0].ToString())) dpManuel.Add(i + ". satırda hata! " + liste[0, 0] + " kayıtlı değil. (" + liste[i, 0] + ")");
                        if (!firma.Select(x => x.STRVAL1).Contains(liste[i, 1].ToString())) dpManuel.Add(i + ". satırda hata! " + liste[0, 1] + " kayıtlı değil. (" + liste[i, 1] + ")");
                        if (!magaza.Select(x => x.STRVAL1).Contains(liste[i, 2].ToString())) dpManuel.Add(i + ". satırda hata! " + liste[0, 2] + " kayıtlı değil. (" + liste[i, 2] + ")");

                        // A matched option or size adds its ID to its list. A missing one adds an
                        // error message instead.
                        var o = opt.Where(p => p.STRVAL1 == liste[i, 3].ToString()).FirstOrDefault();
                        if (o == null) dpManuel.Add(i + ". satırda hata! " + liste[0, 3] + " kayıtlı değil. (" + liste[i, 3] + ")");
                        else oList.Add(o.ID1 ?? 1);
                        var s = beden.Where(p => p.STRVAL1 == liste[i, 4].ToString()).FirstOrDefault();
                        if (s == null) dpManuel.Add(i + ". satırda hata! " + liste[0, 4] + " kayıtlı değil. (" + liste[i, 4] + ")");
                        else sList.Add(s.ID1 ?? 1);
                    }
                    // The query takes every product whose option is in oList and whose size is in
                    // sList. It can therefore include option–size pairs drawn from different rows;
                    // the per-row lookup below picks the exact pair. This query runs even when
                    // validation recorded errors.
                    var product = dpeSc.MATERIAL_PRODUCT.Where(p => oList.Contains(p.OPTION_ID ?? 1) && sList.Contains(p.SIZE_ID ?? 1)).Select(p => new GENERIC_SURROGATE() { ID1 = p.ID, ID2 = p.OPTION_ID, ID3 = p.SIZE_ID }).ToArray();

                    // The joins attach the option code, size code and the option's company code to
                    // each product as STRVAL1–3. A product whose option, size or company is not in
                    // the loaded arrays drops out. For example, product 300 with option 12 and
                    // size 4 keeps ID1 300 and gains the codes of option 12, size 4 and option
                    // 12's company.
                    product = product.Join(opt, p => p.ID2, o => o.ID1, (p, o) => new { p, o }).Join(beden, p => p.p.ID3, s => s.ID1, (a, s) => new { a, s }).Join(firma, a => a.a.o.ID2, c => c.ID1,
                        (a, c) => new GENERIC_SURROGATE() { ID1 = a.a.p.ID1, ID2 = a.a.p.ID2, ID3 = a.a.p.ID3, STRVAL1 = a.a.o.STRVAL1, STRVAL2 = a.s.STRVAL1, STRVAL3 = c.STRVAL1 }).ToArray();


                    // Only cell lookup errors stop the import here. A missing product is found
                    // during the build below.
                    if (dpManuel.Count == 0)
                    {
                        dpManuel.Add("İçe aktarım başarılı.");
                        var limit = new List<MINMAX_LIMIT>();
                        for (int i = 1; i < liste.GetLength(0); i++)
                        {
                            // MATERIAL_ATTRIBUTE4_ID is the nullable ID1 of the product that
                            // matches this row's option, size and company codes; null means there
                            // is no such product. Convert.ToInt32 on the cell object gives 0 for a
                            // null cell. Attributes 1–3 stay null in this layout.
                            MINMAX_LIMIT rs = new MINMAX_LIMIT()
                            {
                                SEASON_ID = sezon.Where(x => x.STRVAL1 == liste[i, 0].ToString()).Select(x => x.ID1 ?? 1).FirstOrDefault(),
                                COMPANY_ID = firma.Where(x => x.STRVAL1 == liste[i, 1].ToString()).Select(x => x.ID1 ?? 1).FirstOrDefault(),
                                STORE_ID = magaza.Where(x => x.STRVAL1 == liste[i, 2].ToString()).Select(x => x.ID1 ?? 1).FirstOrDefault(),
                                MATERIAL_ATTRIBUTE1_ID = null,
                                MATERIAL_ATTRIBUTE2_ID = null,
                                MATERIAL_ATTRIBUTE3_ID = null,
                                MATERIAL_ATTRIBUTE4_ID = product.Where(p => p.STRVAL1 == liste[i, 3].ToString() && p.STRVAL2 == liste[i, 4].ToString() && p.STRVAL3 == liste[i, 1].ToString()).Select(p => p.ID1).FirstOrDefault(),
                                MIN_QTY = Convert.ToInt32(liste[i, 6]),
                                MAX_QTY = Convert.ToInt32(liste[i, 5]),
                            };
                            // A missing product only drops its own row. The message lands after
                            // the success message, and the other rows are still written.
                            if (rs.MATERIAL_ATTRIBUTE4_ID == null) dpManuel.Add(i + ". satırda hata! " + liste[i, 3] + " " + liste[i, 4] + " ürünü kayıtlı değil.");
                            else limit.Add(rs);
                        }
                        // If no row found a product, nothing is deleted or inserted. The list then
                        // holds the success message followed by the row errors.
                        if (limit.Count() > 0)
                        {

                            // The delete and the insert below commit together, or neither does.
                            using var transaction = dpeSc.Database.BeginTransaction();

                            var sqlStr = "";

                            foreach (var item in limit)
                            {
                                // Each built row deletes earlier limits with the same product,
                                // season, company and store.
                                sqlStr += string.Format(" DELETE [DataPortRenvaren].[dst].[MINMAX_LIMIT] WHERE MATERIAL_ATTRIBUTE4_ID={0} AND SEASON_ID={1} AND COMPANY_ID={2} AND STORE_ID={3}; ", item.MATERIAL_ATTRIBUTE4_ID, item.SEASON_ID, item.COMPANY_ID, item.STORE_ID) + Environment.NewLine;
                            }

                            Console.WriteLine("----- STORE ----");
                            var dbInsertDt = DateTime.Now;
                            Console.WriteLine($" Db kayıt Bağladı {limit.Count} Kayıt...");
                            if (sqlStr.Length > 0)
                            {
                                dpManuel.Add("Eski Kayıtlar Siliniyor...");
                                dpeSc.Database.ExecuteSqlCommand(sqlStr);
                                dpeSc.SaveChanges();
                                dpManuel.Add("Eski Kayıtlar Silindi...");
                                Console.WriteLine("Delete sql uygulandı. ");
                            }
                            dpManuel.Add("Yeni Kayıtlar Ekleniyor...");
                            BulkInsertAll(limit.Distinct().ToArray(), "[DataPortRenvaren].[dst].[MINMAX_LIMIT]", transaction.UnderlyingTransaction);
                            transaction.Commit();
                            Console.WriteLine("Stores  Ok {0} sn", DateTime.Now - dbInsertDt);
                            dpManuel.Add("Yeni Kayıtlar Eklendi...");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Hata Oluştu");
                Console.WriteLine(ex);
                // Messages gathered before the failure are dropped. A delete whose insert failed
                // was rolled back with it.
                dpManuel.Clear();
                // The caller receives the full exception text, including the stack trace, as the
                // only message.
                dpManuel.Add(ex.ToString());
            }
            return dpManuel;
        }
    }
}
