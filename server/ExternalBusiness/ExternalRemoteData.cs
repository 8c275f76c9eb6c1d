/*
 * Maps identifiers between an external system and local enum tables, runs raw SQLite queries, and
 * adds or updates USER rows. Each enum lookup first finds the ENUM_MASTER row by table name, then
 * filters only that master's ENUM_DETAIL rows. getMatch and getMatchingList read these pairs, and
 * MatchTwoRecord writes new ones. A pair links a local VALUE_ID (PRINCIPAL_ID) to an external
 * VALUE_DISPLAY (MATCH_ID). Every entity method works on the inherited dpeSc context, while
 * GetWSData opens its own SQLite connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SQLite;
using PeradessSurrogateLibrary;
using ControllerLib;
using EltevanEntitiyLibrarySc;
using System.Data.Entity;


namespace ExternalBusiness
{
    public class ExternalRemoteData : BaseExternalController
    {
        /// <summary>
        /// Verilen Table a ait ENUM giriş değerini bulur. Eşleştirme yapar
        /// </summary>
        /// <param name="c">Gelen sütun tipi</param>
        /// <param name="table">Enum table name</param>
        /// <param name="id">Eşleştirme gönderilecek veri</param>
        /// <returns>Eşleştirilmiş id sonucu</returns>
        public MATCHING_S getMatch(string c, string table, string id)
        {
            // The single id is wrapped in a list so it takes the same query path as a batch. The
            // result is null when the table name has no master, when c is not a known column, or
            // when no detail row matches.
            List<string> ids = new List<string>();
            ids.Add(id);
            return getMatchingList(c, table, ids).FirstOrDefault();
        }
        public List<MATCHING_S> getMatchingList(string c, string table, List<string> ids)
        {
            List<MATCHING_S> result = new List<MATCHING_S>();

            // If no master row has this table name, the switch is skipped and an empty list is
            // returned.
            ENUM_MASTER emt = dpeSc.ENUM_MASTER.Where(x => x.ENUM_TABLE_NAME == table).FirstOrDefault();

            if (emt != null)
            {
                // c picks the detail column that ids are compared with: "ID" uses VALUE_ID,
                // "MATCHID" uses VALUE_DISPLAY and "CODE" uses CODE. The match is case-sensitive,
                // and any other value gives an empty list.
                switch (c)
                {
                    case "ID":
                        // The ids are parsed as integers before the query, so a non-numeric id
                        // throws FormatException here. For example, ["5","12"] becomes {5,12}.
                        int[] idArray = ids.Select(x => Convert.ToInt32(x)).ToArray();
                        var p1 = (from ed in dpeSc.ENUM_DETAIL
                                  join em in dpeSc.ENUM_MASTER
                                  on ed.MASTER_ID equals em.ID
                                  where em.ID == emt.ID //Tabloda karşılığı olan master değeri filitre
                                  select ed).Where(x => idArray.Contains((int)x.VALUE_ID)).ToList();

                        foreach (ENUM_DETAIL e in p1)
                        {
                            // Each row's VALUE_DISPLAY is parsed with Convert.ToInt64, so a
                            // non-numeric display value throws. A null VALUE_ID becomes
                            // PRINCIPAL_ID 0. Results follow the query order, not the order of
                            // ids, and a repeated id does not repeat a row.
                            result.Add(new MATCHING_S { MATCH_ID = Convert.ToInt64(e.VALUE_DISPLAY), NOTE = e.CODE, PRINCIPAL_ID = e.VALUE_ID.GetValueOrDefault(), TABLE_NAME = table });
                        }
                        break;
                    case "MATCHID":
                        // The ids are compared as strings here, so "007" does not match a stored
                        // "7".
                        var p2 = (from ed in dpeSc.ENUM_DETAIL
                                  join em in dpeSc.ENUM_MASTER
                                  on ed.MASTER_ID equals em.ID
                                  where em.ID == emt.ID //Tabloda karşılığı olan master değeri filitre
                                  select ed).Where(x => ids.Contains(x.VALUE_DISPLAY)).ToList();

                        foreach (ENUM_DETAIL e in p2)
                        {
                            result.Add(new MATCHING_S { MATCH_ID = Convert.ToInt64(e.VALUE_DISPLAY), NOTE = e.CODE, PRINCIPAL_ID = e.VALUE_ID.GetValueOrDefault(), TABLE_NAME = table });
                        }
                        break;
                    case "CODE":
                        // CODE holds the NOTE that MatchTwoRecord stored, so this finds pairs by
                        // that note.
                        var p3 = (from ed in dpeSc.ENUM_DETAIL
                                  join em in dpeSc.ENUM_MASTER
                                  on ed.MASTER_ID equals em.ID
                                  where em.ID == emt.ID //Tabloda karşılığı olan master değeri filitre
                                  select ed).Where(x => ids.Contains(x.CODE)).ToList();

                        foreach (ENUM_DETAIL e in p3)
                        {
                            result.Add(new MATCHING_S { MATCH_ID = Convert.ToInt64(e.VALUE_DISPLAY), NOTE = e.CODE, PRINCIPAL_ID = e.VALUE_ID.GetValueOrDefault(), TABLE_NAME = table });
                        }
                        break;

                    default:
                        break;
                }
            }


            return result;
        }
        /// <summary>
        /// Verilen matching data sından 
        /// ENUM_DETAIL tablosunda MATCH_ID (sağlanan) ve PRINCIPAL_ID (kendi) eşleşen kaydı bulur veya oluştururur
        /// </summary>
        /// <param name="M">Eşleştelen Matching Object</param>
        /// <returns></returns>
        public List<RESULT_S> MatchTwoRecord(List<MATCHING_S> M)
        {
            // Returns one RESULT_S per input item, in input order. A failure is reported through
            // RSLT and NOTE instead of an exception.
            List<RESULT_S> ret = new List<RESULT_S>();

            foreach (MATCHING_S m in M)
            {
                RESULT_S rslt = new RESULT_S();
                rslt.RSLT = true;
                rslt.NAME = m.TABLE_NAME;
                // NOTE starts as principal-match, for example PRINCIPAL_ID 42 and MATCH_ID 9001
                // give "42-9001". A failure reason is appended later.
                rslt.NOTE = m.PRINCIPAL_ID.ToString() + "-" + m.MATCH_ID.ToString();

                //Öncelikle tabloyu buluyourm
                ENUM_MASTER emt = dpeSc.ENUM_MASTER.Where(x => x.ENUM_TABLE_NAME == m.TABLE_NAME).FirstOrDefault();

                if (emt != null)
                {
                    // A row counts as a duplicate only when both VALUE_ID and VALUE_DISPLAY match.
                    // The same principal with a different match id gets another detail row.
                    ENUM_DETAIL ey = (from ed in dpeSc.ENUM_DETAIL
                                      join em in dpeSc.ENUM_MASTER
                                      on ed.MASTER_ID equals em.ID
                                      where em.ID == emt.ID //Tabloda karşılığı olan master değeri filitre
                                          && ed.VALUE_ID == m.PRINCIPAL_ID
                                          && ed.VALUE_DISPLAY == m.MATCH_ID.ToString()
                                      select ed).FirstOrDefault();

                    //Gönderilen id sini dolduruyorum
                    if (ey == null)
                    {
                        // The caller's NOTE becomes CODE, which the "CODE" branch of
                        // getMatchingList searches.
                        ENUM_DETAIL ey1 = new ENUM_DETAIL() { MASTER_ID = emt.ID, VALUE_ID = m.PRINCIPAL_ID, VALUE_DISPLAY = m.MATCH_ID.ToString(), CODE = m.NOTE };
                        dpeSc.ENUM_DETAIL.Add(ey1);
                        // Changes are saved once per item, so each insert is committed before the
                        // next item is checked. A repeated pair later in the same list is then
                        // reported as already existing. If a later item throws, the earlier
                        // inserts stay saved.
                        dpeSc.SaveChanges();

                        ret.Add(rslt);

                    }
                    else
                    {
                        rslt.RSLT = false;
                        rslt.NOTE += " -> Enum Detay Kayıt Zaten Var.";

                        ret.Add(rslt);
                    }
                }
                else
                {
                    rslt.RSLT = false;
                    rslt.NOTE += " -> Enum Master Kayıt Yok.";
                    ret.Add(rslt);
                }

            }

            return ret;
        }
        /// <summary>
        /// user_id is only passed to the base controller.
        /// </summary>
        public ExternalRemoteData(int user_id) : base(user_id) { }


        public WSData[] GetWSData(string cs, string query)
        {
            // Only an empty string falls back to the entity context's connection string. A null cs
            // is used as it is.
            if (cs == "")
                cs = dpeSc.Database.Connection.ConnectionString;

            WSData[] ret = null;
            SQLiteConnection con = new SQLiteConnection();
            try
            {
                con.ConnectionString = cs;
                SQLiteCommand com = new SQLiteCommand(query, con);
                con.Open();

                // The first pass only counts rows, to size the array. The connection is then
                // closed, reopened and the same command run again to read the values, so the query
                // runs twice.
                int c = 0;
                SQLiteDataReader r = com.ExecuteReader();
                while (r.Read())
                {
                    c++;
                }

                r.Close();
                con.Close();
                con.Open();
                r = com.ExecuteReader();

                // With zero rows the result is an empty array. It is null only if an exception
                // leaves the method.
                ret = new WSData[c];

                int s = 0;
                // Only the first 20 columns are copied, each turned into a string. Columns the
                // query does not return become "". For example, a 3-column result fills Val1 to
                // Val3, and Val4 to Val20 are "".
                int fieldC = r.FieldCount;
                while (r.Read())
                {
                    if (fieldC > 0)
                        ret[s].Val1 = r.GetValue(0).ToString();
                    else
                        ret[s].Val1 = "";

                    if (fieldC > 1)
                        ret[s].Val2 = r.GetValue(1).ToString();
                    else
                        ret[s].Val2 = "";
                    if (fieldC > 2)
                        ret[s].Val3 = r.GetValue(2).ToString();
                    else
                        ret[s].Val3 = "";
                    if (fieldC > 3)
                        ret[s].Val4 = r.GetValue(3).ToString();
                    else
                        ret[s].Val4 = "";
                    if (fieldC > 4)
                        ret[s].Val5 = r.GetValue(4).ToString();
                    else
                        ret[s].Val5 = "";
                    if (fieldC > 5)
                        ret[s].Val6 = r.GetValue(5).ToString();
                    else
                        ret[s].Val6 = "";
                    if (fieldC > 6)
                        ret[s].Val7 = r.GetValue(6).ToString();
                    else
                        ret[s].Val7 = "";
                    if (fieldC > 7)
                        ret[s].Val8 = r.GetValue(7).ToString();
                    else
                        ret[s].Val8 = "";
                    if (fieldC > 8)
                        ret[s].Val9 = r.GetValue(8).ToString();
                    else
                        ret[s].Val9 = "";
                    if (fieldC > 9)
                        ret[s].Val10 = r.GetValue(9).ToString();
                    else
                        ret[s].Val10 = "";
                    if (fieldC > 10)
                        ret[s].Val11 = r.GetValue(10).ToString();
                    else
                        ret[s].Val11 = "";
                    if (fieldC > 11)
                        ret[s].Val12 = r.GetValue(11).ToString();
                    else
                        ret[s].Val12 = "";
                    if (fieldC > 12)
                        ret[s].Val13 = r.GetValue(12).ToString();
                    else
                        ret[s].Val13 = "";
                    if (fieldC > 13)
                        ret[s].Val14 = r.GetValue(13).ToString();
                    else
                        ret[s].Val14 = "";
                    if (fieldC > 14)
                        ret[s].Val15 = r.GetValue(14).ToString();
                    else
                        ret[s].Val15 = "";
                    if (fieldC > 15)
                        ret[s].Val16 = r.GetValue(15).ToString();
                    else
                        ret[s].Val16 = "";
                    if (fieldC > 16)
                        ret[s].Val17 = r.GetValue(16).ToString();
                    else
                        ret[s].Val17 = "";
                    if (fieldC > 17)
                        ret[s].Val18 = r.GetValue(17).ToString();
                    else
                        ret[s].Val18 = "";
                    if (fieldC > 18)
                        ret[s].Val19 = r.GetValue(18).ToString();
                    else
                        ret[s].Val19 = "";
                    if (fieldC > 19)
                        ret[s].Val20 = r.GetValue(19).ToString();
                    else
                        ret[s].Val20 = "";
                    s++;
                }
            }
            finally
            {
                // Disposing in finally closes the connection even when opening or reading throws.
                // The exception still reaches the caller.
                con.Dispose();
            }

            return ret;


        }

        public USER GetUserWithAttribute(long Customer_Id)
        {
            // Finds the first user whose ATTRIBUTE1 holds the customer id, or null if there is
            // none.
            return dpeSc.USER.Where(x => x.ATTRIBUTE1 == Customer_Id).FirstOrDefault();
        }


        /// <summary>
        /// Uzak Kullanıcı Ekler. Eğer zaten varsa eklemez, bilgileri günceller
        /// </summary>
        /// <param name="user"></param>
        /// <returns>Eklenen kullanıcı Table YETKİLENDİRME da ki id si. Ya da Hata kodu. (-1 : Eklenemedi)</returns>
        public long UpdateRemoteUser(USER user)
        {
            //Daha önceden eklenmiş mi?
            USER newUser = dpeSc.USER.Where(x => x.CODE == user.CODE).FirstOrDefault();

            // Users are matched on CODE alone. CODE is never changed by the update branch.
            if (newUser == null)
            {
                // The five fields are copied into a new entity rather than adding the caller's
                // object. The returned ID is read after SaveChanges.
                USER eu = dpeSc.USER.Add(new USER { ATTRIBUTE1 = user.ATTRIBUTE1, CODE = user.CODE, NAME = user.NAME, USER_NAME = user.USER_NAME, PASS = user.PASS });

                dpeSc.SaveChanges();

                return eu != null ? eu.ID : -1;
            }
            else
            {
                // newUser came from this context's query, so the property changes below are
                // tracked. SaveChanges writes them to the existing row, and its ID is returned.
                var attachedUser = dpeSc.USER.Attach(newUser);

                newUser.ATTRIBUTE1 = user.ATTRIBUTE1;
                newUser.NAME = user.NAME;
                newUser.PASS = user.PASS;
                newUser.USER_NAME = user.USER_NAME;

                dpeSc.SaveChanges();

                return attachedUser != null ? attachedUser.ID : -1;
            }
        }

    }
}
