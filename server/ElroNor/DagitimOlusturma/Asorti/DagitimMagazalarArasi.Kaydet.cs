/*
 * Saves a prepared distribution. It collapses the detail rows held in insertDetay according to the
 * project code in prj, writes them to dst.DST_DETAIL, records the source and target formula
 * filters against the header, and returns the header's ID. Several things must already be set on
 * the instance: the header insertBaslik (with an ID, and attached to dpe because it is removed
 * through dpe on failure), the raw rows, the settings in de, and the timestamps ts1–ts4. If no
 * rows exist, or none survive the grouping, the header is deleted and a FaultException reaches the
 * caller. Most named projects bulk-insert their rows, while the rest are written one row at a time
 * with SQL through dpe.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElroNor;
using DagitimKütüphaneSc.Classes;
using EltevanEntitiyLibrarySc;

using EltevanSurrogateLibrary;
using System.Transactions;
using System.ServiceModel;
using System.Data.SqlClient;
using System.Data;
using System.Threading;
using System.Data.Entity;
using EltevanEntityLibrary;
using DagitimKütüphaneSc.Enums;

namespace ElroNor.DagitimOlusturma.Asorti
{
    public partial class DagitimMagazalarArasi : DagitimAsortiBase
    {
        /// <summary>
        /// The result is the header ID cast to int, and it is only reached on success. Every
        /// failure path ends in an exception instead of a return value.
        /// </summary>
        public override int kaydet()
        {

            // An empty list skips all grouping and writing and falls to the else branch. That
            // branch deletes the header and throws.
            if (insertDetay.Count > 0)
            {
                // ts5 marks the start of the save. It is printed next to the earlier stage stamps
                // ts1–ts4 so the time of each stage can be read from the console.
                ts5 = DateTime.Now;
                Console.WriteLine("DAGITIM KAYIT EDİLİYOR TS1={0} || TS2={1} || TS3={2} || TS4={3}|| TS5={4}", ts1.ToString(), ts2.ToString(), ts3.ToString(), ts4.ToString(), ts5.ToString());
                // Change detection and validation are switched off here and not switched back
                // before the method returns, so the settings stay on dpe. With auto-detect off,
                // SaveChanges no longer scans tracked entities. Property edits made to
                // already-tracked entities after this point are not saved unless changes are
                // detected explicitly. DbSet.Add still marks new entities as Added, so the filter
                // inserts below are unaffected.
                dpe.Configuration.AutoDetectChangesEnabled = false;
                dpe.Configuration.ValidateOnSaveEnabled = false;
                // A false result does not stop the save. The failure is only logged through a
                // DST_NOTES entry tied to the header ID, and the method carries on.
                bool bFilters = new DagitimOperasyonlariN(0).setDstFiltersToDb(insertBaslik.ID, de);
                if (!bFilters)
                {
                    DST_NOTES dNotes = new DST_NOTES("DST_FILTERS");
                    Console.WriteLine("Filters kaydedilirken hata oluştu.");
                    dNotes.NOTES.Add("Filters kaydedilirken hata oluştu.");
                    dNotes.MASTER_ID = insertBaslik.ID;
                    WriteLogToDb(dNotes);
                }
                // RENRIREX and ARF share one path. It runs an optional koliKontrol when
                // de.koliLimit is set, logs mn, then groups the rows.
                if (prj == "RENRIREX" || prj == "ARF")
                {
                    // koliKontrol runs before grouping, so it sees the uncollapsed rows.
                    if (de.koliLimit)
                        koliKontrol();
                    WriteLogToDb(mn);
                    // When sifirDagitim is set, no QTY filter is applied, so rows with zero or
                    // negative quantity are kept. The else branch drops them.
                    if (de.sifirDagitim)
                    {
                        // Rows sharing all eight key fields merge into one. QTY, REQ_QTY and
                        // EXC_QTY are summed, trends are averaged, and shelf life, sales and
                        // inventory take the maximum. For example, two rows with QTY 3 and 5 and
                        // SOURCE_TREND 1.0 and 2.0 become one row with QTY 8 and SOURCE_TREND 1.5.
                        // ASORTI_ID is grouped on its raw value but written as 1 unless the method
                        // is SipariseGore or AsortiliRPT. So two rows that differ only in
                        // ASORTI_ID stay separate, and both are saved with ASORTI_ID 1. The DEL,
                        // STYLE and ST_/OP_ fields are not copied in this branch.
                        insertDetay = insertDetay.GroupBy(p => new { p.ID, p.ASORTI_DETAIL_ID, p.ASORTI_ID, p.MASTER_ID, p.TARGET_WH_ID, p.SOURCE_WH_ID, p.PRODUCT_ID, p.SEASON_ID })
                                    .Select(gx => new DST_DETAIL()
                                    {
                                        ASORTI_DETAIL_ID = gx.Key.ASORTI_DETAIL_ID,
                                        ASORTI_ID = de.dy == DagitimYontemiTipi.SipariseGore || de.dy == DagitimYontemiTipi.AsortiliRPT ? gx.Key.ASORTI_ID : 1,
                                        OPTION_ID = gx.Max(p => p.OPTION_ID),
                                        MASTER_ID = (int)gx.Key.MASTER_ID,
                                        TARGET_WH_ID = (int)gx.Key.TARGET_WH_ID,
                                        ID = gx.Key.ID,
                                        SOURCE_WH_ID = (int)gx.Key.SOURCE_WH_ID,
                                        QTY = gx.Sum(p => p.QTY),
                                        REQ_QTY = gx.Sum(p => p.REQ_QTY),
                                        EXC_QTY = gx.Sum(p => p.EXC_QTY),
                                        SOURCE_TREND = gx.Average(p => p.SOURCE_TREND),
                                        TARGET_TREND = gx.Average(p => p.TARGET_TREND),
                                        SOURCE_SHELF_LIFE = gx.Max(p => p.SOURCE_SHELF_LIFE),
                                        TARGET_SHELF_LIFE = gx.Max(p => p.TARGET_SHELF_LIFE),
                                        PRODUCT_ID = gx.Key.PRODUCT_ID,
                                        SEASON_ID = gx.Key.SEASON_ID,
                                        SOURCE_SALES = gx.Max(p => p.SOURCE_SALES),
                                        SOURCE_INV = gx.Max(p => p.SOURCE_INV),
                                        TARGET_SALES = gx.Max(p => p.TARGET_SALES),
                                        TARGET_INV = gx.Max(p => p.TARGET_INV)
                                    }).ToList();
                    }
                    else
                    {
                        // Rows with QTY <= 0 are removed before grouping. This branch also carries
                        // DEL_QTY, DEL_REASON, STYLE_ID and the ST_/OP_ quantities as the group
                        // maximum rather than a sum. For example, DEL_QTY values 2 and 3 give 3,
                        // not 5.
                        insertDetay = insertDetay.Where(p => p.QTY > 0).GroupBy(p => new { p.ID, p.ASORTI_DETAIL_ID, p.ASORTI_ID, p.MASTER_ID, p.TARGET_WH_ID, p.SOURCE_WH_ID, p.PRODUCT_ID, p.SEASON_ID })
                                    .Select(gx => new DST_DETAIL()
                                    {
                                        ID = gx.Key.ID,
                                        MASTER_ID = (int)gx.Key.MASTER_ID,
                                        PRODUCT_ID = gx.Key.PRODUCT_ID,
                                        ASORTI_ID = de.dy == DagitimYontemiTipi.SipariseGore || de.dy == DagitimYontemiTipi.AsortiliRPT ? gx.Key.ASORTI_ID : 1,
                                        ASORTI_DETAIL_ID = gx.Key.ASORTI_DETAIL_ID,
                                        SOURCE_WH_ID = (int)gx.Key.SOURCE_WH_ID,
                                        TARGET_WH_ID = (int)gx.Key.TARGET_WH_ID,
                                        QTY = gx.Sum(p => p.QTY),
                                        OPTION_ID = gx.Max(p => p.OPTION_ID),
                                        REQ_QTY = gx.Sum(p => p.REQ_QTY),
                                        EXC_QTY = gx.Sum(p => p.EXC_QTY),
                                        SOURCE_SHELF_LIFE = gx.Max(p => p.SOURCE_SHELF_LIFE),
                                        TARGET_SHELF_LIFE = gx.Max(p => p.TARGET_SHELF_LIFE),
                                        SOURCE_TREND = gx.Average(p => p.SOURCE_TREND),
                                        TARGET_TREND = gx.Average(p => p.TARGET_TREND),
                                        SEASON_ID = gx.Key.SEASON_ID,
                                        DEL_QTY = gx.Max(p => p.DEL_QTY),
                                        DEL_REASON = gx.Max(p => p.DEL_REASON),
                                        STYLE_ID = gx.Max(p => p.STYLE_ID),
                                        ST_REQ_QTY = gx.Max(p => p.ST_REQ_QTY),
                                        ST_EXC_QTY = gx.Max(p => p.ST_EXC_QTY),
                                        OP_REQ_QTY = gx.Max(p => p.OP_REQ_QTY),
                                        OP_EXC_QTY = gx.Max(p => p.OP_EXC_QTY),
                                        SOURCE_SALES = gx.Max(p => p.SOURCE_SALES),
                                        SOURCE_INV = gx.Max(p => p.SOURCE_INV),
                                        TARGET_SALES = gx.Max(p => p.TARGET_SALES),
                                        TARGET_INV = gx.Max(p => p.TARGET_INV)
                                    }).ToList();


                    }

                }
                else if (prj == "BR")
                {
                    // BR logs mn but never runs koliKontrol, and neither BR grouping copies the
                    // sales or inventory columns.
                    WriteLogToDb(mn);
                    if (de.sifirDagitim)
                    {
                        insertDetay = insertDetay.GroupBy(p => new { p.ID, p.ASORTI_DETAIL_ID, p.ASORTI_ID, p.MASTER_ID, p.TARGET_WH_ID, p.SOURCE_WH_ID, p.PRODUCT_ID, p.SEASON_ID })
                                    .Select(gx => new DST_DETAIL()
                                    {
                                        ASORTI_DETAIL_ID = gx.Key.ASORTI_DETAIL_ID,
                                        ASORTI_ID = de.dy == DagitimYontemiTipi.SipariseGore || de.dy == DagitimYontemiTipi.AsortiliRPT ? gx.Key.ASORTI_ID : 1,
                                        OPTION_ID = gx.Max(p => p.OPTION_ID),
                                        MASTER_ID = (int)gx.Key.MASTER_ID,
                                        TARGET_WH_ID = (int)gx.Key.TARGET_WH_ID,
                                        ID = gx.Key.ID,
                                        SOURCE_WH_ID = (int)gx.Key.SOURCE_WH_ID,
                                        QTY = gx.Sum(p => p.QTY),
                                        REQ_QTY = gx.Sum(p => p.REQ_QTY),
                                        EXC_QTY = gx.Sum(p => p.EXC_QTY),
                                        SOURCE_TREND = gx.Average(p => p.SOURCE_TREND),
                                        TARGET_TREND = gx.Average(p => p.TARGET_TREND),
                                        SOURCE_SHELF_LIFE = gx.Max(p => p.SOURCE_SHELF_LIFE),
                                        TARGET_SHELF_LIFE = gx.Max(p => p.TARGET_SHELF_LIFE),
                                        PRODUCT_ID = gx.Key.PRODUCT_ID,
                                        SEASON_ID = gx.Key.SEASON_ID,
                                    }).ToList();
                    }
                    else
                    {
                        // This branch has no QTY filter either. Rows of zero or negative quantity
                        // are therefore kept for BR whether or not sifirDagitim is set.
                        insertDetay = insertDetay
                                    .GroupBy(p => new { p.ID, p.ASORTI_DETAIL_ID, p.ASORTI_ID, p.MASTER_ID, p.TARGET_WH_ID, p.SOURCE_WH_ID, p.PRODUCT_ID, p.SEASON_ID })
                                    .Select(gx => new DST_DETAIL()
                                    {
                                        ASORTI_DETAIL_ID = gx.Key.ASORTI_DETAIL_ID,
                                        ASORTI_ID = de.dy == DagitimYontemiTipi.SipariseGore || de.dy == DagitimYontemiTipi.AsortiliRPT ? gx.Key.ASORTI_ID : 1,
                                        OPTION_ID = gx.Max(p => p.OPTION_ID),
                                        MASTER_ID = (int)gx.Key.MASTER_ID,
                                        TARGET_WH_ID = (int)gx.Key.TARGET_WH_ID,
                                        ID = gx.Key.ID,
                                        SOURCE_WH_ID = (int)gx.Key.SOURCE_WH_ID,
                                        QTY = gx.Sum(p => p.QTY),
                                        REQ_QTY = gx.Sum(p => p.REQ_QTY),
                                        EXC_QTY = gx.Sum(p => p.EXC_QTY),
                                        SOURCE_TREND = gx.Average(p => p.SOURCE_TREND),
                                        TARGET_TREND = gx.Average(p => p.TARGET_TREND),
                                        SOURCE_SHELF_LIFE = gx.Max(p => p.SOURCE_SHELF_LIFE),
                                        TARGET_SHELF_LIFE = gx.Max(p => p.TARGET_SHELF_LIFE),
                                        PRODUCT_ID = gx.Key.PRODUCT_ID,
                                        SEASON_ID = gx.Key.SEASON_ID,
                                    }).ToList();

                    }
                }
                else if (prj == "EREN")
                {
                    // EREN ignores sifirDagitim and does not log mn. Because DEL_REASON is part of
                    // the key, rows that differ only in reason stay apart. For example, reasons 1
                    // and 2 give two rows, each with its own summed DEL_QTY.
                    insertDetay = insertDetay.GroupBy(p => new { p.ID, p.ASORTI_DETAIL_ID, p.ASORTI_ID, p.MASTER_ID, p.TARGET_WH_ID, p.SOURCE_WH_ID, p.PRODUCT_ID, p.SEASON_ID, p.DEL_REASON })
                                .Select(gx => new DST_DETAIL()
                                {
                                    ASORTI_DETAIL_ID = gx.Key.ASORTI_DETAIL_ID,
                                    ASORTI_ID = de.dy == DagitimYontemiTipi.SipariseGore || de.dy == DagitimYontemiTipi.AsortiliRPT ? gx.Key.ASORTI_ID : 1,
                                    OPTION_ID = gx.Max(p => p.OPTION_ID),
                                    MASTER_ID = (int)gx.Key.MASTER_ID,
                                    TARGET_WH_ID = (int)gx.Key.TARGET_WH_ID,
                                    ID = gx.Key.ID,
                                    SOURCE_WH_ID = (int)gx.Key.SOURCE_WH_ID,
                                    QTY = gx.Sum(p => p.QTY),
                                    REQ_QTY = gx.Sum(p => p.REQ_QTY),
                                    EXC_QTY = gx.Sum(p => p.EXC_QTY),
                                    DEL_REASON = gx.Key.DEL_REASON,
                                    DEL_QTY = gx.Sum(p => p.DEL_QTY),
                                    SOURCE_TREND = gx.Average(p => p.SOURCE_TREND),
                                    TARGET_TREND = gx.Average(p => p.TARGET_TREND),
                                    SOURCE_SHELF_LIFE = gx.Max(p => p.SOURCE_SHELF_LIFE),
                                    TARGET_SHELF_LIFE = gx.Max(p => p.TARGET_SHELF_LIFE),
                                    PRODUCT_ID = gx.Key.PRODUCT_ID,
                                    SEASON_ID = gx.Key.SEASON_ID,

                                }).ToList();
                }
                else
                {
                    // Every other project code, including DEMO and INCI, lands here. Only positive
                    // quantities are kept, sales and inventory take the maximum, and DEL_REASON
                    // and DEL_QTY are left unset. For projects that use the SQL path below, those
                    // unset values are written as 0 through GetValueOrDefault.
                    insertDetay = insertDetay.Where(p => p.QTY > 0).GroupBy(p => new { p.ID, p.ASORTI_DETAIL_ID, p.ASORTI_ID, p.MASTER_ID, p.TARGET_WH_ID, p.SOURCE_WH_ID, p.PRODUCT_ID, p.SEASON_ID })
                                .Select(gx => new DST_DETAIL()
                                {
                                    ASORTI_DETAIL_ID = gx.Key.ASORTI_DETAIL_ID,
                                    ASORTI_ID = de.dy == DagitimYontemiTipi.SipariseGore || de.dy == DagitimYontemiTipi.AsortiliRPT ? gx.Key.ASORTI_ID : 1,
                                    OPTION_ID = gx.Max(p => p.OPTION_ID),
                                    MASTER_ID = (int)gx.Key.MASTER_ID,
                                    TARGET_WH_ID = (int)gx.Key.TARGET_WH_ID,
                                    ID = gx.Key.ID,
                                    SOURCE_WH_ID = (int)gx.Key.SOURCE_WH_ID,
                                    QTY = gx.Sum(p => p.QTY),
                                    REQ_QTY = gx.Sum(p => p.REQ_QTY),
                                    EXC_QTY = gx.Sum(p => p.EXC_QTY),
                                    SOURCE_TREND = gx.Average(p => p.SOURCE_TREND),
                                    TARGET_TREND = gx.Average(p => p.TARGET_TREND),
                                    SOURCE_SHELF_LIFE = gx.Max(p => p.SOURCE_SHELF_LIFE),
                                    TARGET_SHELF_LIFE = gx.Max(p => p.TARGET_SHELF_LIFE),
                                    SOURCE_INV = gx.Max(p => p.SOURCE_INV),
                                    SOURCE_SALES = gx.Max(p => p.SOURCE_SALES),
                                    TARGET_INV = gx.Max(p => p.TARGET_INV),
                                    TARGET_SALES = gx.Max(p => p.TARGET_SALES),
                                    PRODUCT_ID = gx.Key.PRODUCT_ID,
                                    SEASON_ID = gx.Key.SEASON_ID,
                                }).ToList();
                }

                // The filters above can empty a list that was non-empty at the start. In that case
                // the header is removed and saved before throwing, so it is not left behind
                // without detail rows.
                if (insertDetay.Count() == 0)
                {
                    dpe.DST_MASTER.Remove(insertBaslik);
                    dpe.SaveChanges();
                    throw new FaultException("Kriterlere uygun dağıtım oluşmadı !");
                }

                Console.WriteLine("{0} KAYIT INSERT YAPILIYOR", insertDetay.Count());
                // For the projects listed here, the detail rows go through BulkInsertAll on the
                // context's connection string, outside the dpe context. They are not
                // covered by any SaveChanges on dpe.
                if (prj == "RENRIREX")
                {
                    // The connection string comes from dpe, so the bulk insert writes to the same
                    // database the context uses. The EREN, BR, DEMO and ARF branches below repeat
                    // this call unchanged.
                    String connectionToRenvaren = dpe.Database.Connection.ConnectionString;
                    BulkInsertAll(insertDetay, "dst.DST_DETAIL", connectionToRenvaren);
                }
                else if (prj == "EREN")
                {
                    String connectionToRenvaren = dpe.Database.Connection.ConnectionString;
                    BulkInsertAll(insertDetay, "dst.DST_DETAIL", connectionToRenvaren);
                }
                else if (prj == "BR")
                {
                    String connectionToRenvaren = dpe.Database.Connection.ConnectionString;
                    BulkInsertAll(insertDetay, "dst.DST_DETAIL", connectionToRenvaren);
                }
                else if (prj == "DEMO")
                {
                    String connectionToRenvaren = dpe.Database.Connection.ConnectionString;
                    BulkInsertAll(insertDetay, "dst.DST_DETAIL", connectionToRenvaren);
                }
                else if (prj == "ARF")
                {
                    String connectionToRenvaren = dpe.Database.Connection.ConnectionString;
                    BulkInsertAll(insertDetay, "dst.DST_DETAIL", connectionToRenvaren);
                }
                else
                {

                    // ExecuteSqlCommand turns the {0}–{16} placeholders into command parameters,
                    // not into spliced text. The column list must stay in the same order as the
                    // arguments passed on each call below. ID is not inserted, so its value comes
                    // from the database.
                    string sqlQuery = " INSERT INTO dst.DST_DETAIL (MASTER_ID,PRODUCT_ID,ASORTI_ID,ASORTI_DETAIL_ID,SOURCE_WH_ID,TARGET_WH_ID,QTY,REQ_QTY,EXC_QTY,OPTION_ID,SOURCE_SHELF_LIFE,TARGET_SHELF_LIFE,SOURCE_TREND,TARGET_TREND,SEASON_ID,DEL_REASON,DEL_QTY) Values ({0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10},{11},{12},{13},{14},{15},{16})";

                    // This is one database round trip per detail row. Each command runs
                    // immediately, not at SaveChanges.
                    foreach (var k in insertDetay)
                    {
                        // Nullable columns are sent as 0 when empty. For example, a row whose
                        // DEL_REASON was never set is stored with DEL_REASON 0.
                        dpe.Database.ExecuteSqlCommand(sqlQuery, k.MASTER_ID, k.PRODUCT_ID, k.ASORTI_ID, k.ASORTI_DETAIL_ID, k.SOURCE_WH_ID, k.TARGET_WH_ID, k.QTY, k.REQ_QTY, k.EXC_QTY, k.OPTION_ID, k.SOURCE_SHELF_LIFE.GetValueOrDefault(), k.TARGET_SHELF_LIFE.GetValueOrDefault(), k.SOURCE_TREND.GetValueOrDefault(), k.TARGET_TREND.GetValueOrDefault(), k.SEASON_ID, k.DEL_REASON.GetValueOrDefault(), k.DEL_QTY.GetValueOrDefault());
                    }

                    // The detail rows are already written by this point. SaveChanges only flushes
                    // other pending changes tracked on dpe.
                    dpe.SaveChanges();
                }

                // Only for SiparisToplama under INCI: each updateSiparis quantity is added to the
                // order summary row with the matching ID, not assigned. A SHIP_QTY of 10 plus an
                // entry of 4 gives 14, so applying the same entries twice would add them twice.
                if (de.dy == DagitimYontemiTipi.SiparisToplama && prj == "INCI")
                {
                    string query = " UPDATE renvaren.ORDER_SUMM SET SHIP_QTY=SHIP_QTY+{0} WHERE ID={1} ";
                    foreach (var k in updateSiparis)
                    {
                        dpe.Database.ExecuteSqlCommand(query, k.SHIP_QTY, k.ID);
                    }

                    dpe.SaveChanges();

                }
                // Each source formula except HHKISITLAMA becomes a DST_FILTERS row. FILTER_TYPE
                // maps ISITLAMA to 0, ISLEM to 1 and any other type to 2. Each element is cast to
                // both TableLink and TableLinkDagitimFormul, so an element of another type throws
                // InvalidCastException. limitDeger is converted to double for VALUE.
                if (de.kaynakFormuller != null)
                {
                    foreach (EltevanSurrogateLibrary.Genel.Pivot.TableLinkFiltre k in de.kaynakFormuller)
                    {
                        if (k.filtreType != EltevanSurrogateLibrary.Genel.Pivot.FiltreType.HHKISITLAMA)
                        {
                            DST_FILTERS df = new DST_FILTERS()
                            {
                                FIELD_NAME = ((EltevanSurrogateLibrary.Genel.Pivot.TableLink)k).FIELD_NAME.ToString(),
                                FILTER_TYPE = k.filtreType == EltevanSurrogateLibrary.Genel.Pivot.FiltreType.ISITLAMA ? (short)0 : k.filtreType == EltevanSurrogateLibrary.Genel.Pivot.FiltreType.ISLEM ? (short)1 : (short)2,
                                MASTER_ID = insertBaslik.ID,
                                SOURCE = (short)DagitimFormulKaynakTipi.KAYNAK,
                                VALUE = (double)((EltevanSurrogateLibrary.Genel.Pivot.TableLinkDagitimFormul)k).limitDeger,
                                VALUE_DATE = ((EltevanSurrogateLibrary.Genel.Pivot.TableLinkDagitimFormul)k).limitDegerDate,
                                FIELD_NAME_ID = 0,
                                TRS_OP_ID = 0,
                            };

                            insertFilter.Add(df);
                        }

                    }

                }
                // This block matches the source formulas above, except that SOURCE is set to HEDEF
                // so target filters can be told apart from source filters for the same header.
                if (de.hedefFormuller != null)
                {
                    foreach (EltevanSurrogateLibrary.Genel.Pivot.TableLinkFiltre k in de.hedefFormuller)
                    {
                        if (k.filtreType != EltevanSurrogateLibrary.Genel.Pivot.FiltreType.HHKISITLAMA)
                        {
                            DST_FILTERS df = new DST_FILTERS()
                            {
                                FIELD_NAME = ((EltevanSurrogateLibrary.Genel.Pivot.TableLink)k).FIELD_NAME.ToString(),
                                FILTER_TYPE = k.filtreType == EltevanSurrogateLibrary.Genel.Pivot.FiltreType.ISITLAMA ? (short)0 : k.filtreType == EltevanSurrogateLibrary.Genel.Pivot.FiltreType.ISLEM ? (short)1 : (short)2,
                                MASTER_ID = insertBaslik.ID,
                                SOURCE = (short)DagitimFormulKaynakTipi.HEDEF,
                                VALUE = (double)((EltevanSurrogateLibrary.Genel.Pivot.TableLinkDagitimFormul)k).limitDeger,
                                VALUE_DATE = ((EltevanSurrogateLibrary.Genel.Pivot.TableLinkDagitimFormul)k).limitDegerDate,
                                FIELD_NAME_ID = 0,
                                TRS_OP_ID = 0,
                            };
                            insertFilter.Add(df);
                        }

                    }


                }
                // Each filter is added and saved on its own, one SaveChanges per row. If a save
                // fails partway through, the filters before it stay saved and the rest are not
                // written.
                if (insertFilter.Count > 0)
                {
                    foreach (var df in insertFilter)
                    {
                        dpe.DST_FILTERS.Add(df);
                        dpe.SaveChanges();
                    }
                }
                // This line is reached only after the detail rows and filters have been written.
                Console.WriteLine("KAYIT YAPILDI:{0}", insertBaslik.ID);
            }

            else
            {
                // The header is deleted before the fault is raised. Its message says no
                // distribution matched the criteria, and it reaches the service caller as a
                // FaultException.
                dpe.DST_MASTER.Remove(insertBaslik);
                dpe.SaveChanges();
                throw new FaultException("Kriterlere uygun dağıtım oluşmadı !");
            }
            // ts6 closes the timing. The second log line prints all six stamps so the total save
            // time can be read off.
            ts6 = DateTime.Now;
            Console.WriteLine("DAGITIM KAYIT EDİLDİ TS1={0} || TS2={1} || TS3={2} || TS4={3}|| TS5={4}|| TS6={5}", ts1.ToString(), ts2.ToString(), ts3.ToString(), ts4.ToString(), ts5.ToString(), ts6.ToString());

            // The ID comes from the header set up before this method runs, because this method
            // never assigns it.
            return (int)insertBaslik.ID;

        }
    }
}
