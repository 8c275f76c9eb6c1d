/*
 * Recomputes one value column (DEGER_OD or DEGER_GD) of the RENVAREN_BUTCE_DETAY_BIRIM rows for a
 * single budget and revision by reading source totals from database views, then rolls them up the
 * dimension tree. The constructor does all the work: it loads the budget, confirms each needed
 * view exists, runs start and closes the log. start zeroes the column, then, for each period,
 * root, node one level above the deepest and selected value, aggregates leaf data, writes leaf
 * rows with direct SQL and hands the totals to updateUstKirilimlar or updateUstKirilimlarBF. Those
 * two methods walk up the KIRILIM_ID parent chain and change entities loaded through dpe, which
 * start's final SaveChanges persists.
 */
using CydeMex;
using SolnoLia.Log;
using EltevanEntitiyLibrarySc;
using EltevanEntityLibrary;
using EltevanSurrogateLibrary.Butce;
using System;
using System.Collections.Generic;
using System.Data.Entity.Validation;
using System.Data.SqlClient;
using System.Linq;

namespace SolnoLia
{
    /// <summary>
    /// Creating an instance runs the whole refresh, so the constructor blocks until every period
    /// has been processed and committed.
    /// </summary>
    public class ButceGecmisDonemRefresh
    {
        DataPortEntitiesSc dpe;
        /// <summary>
        /// Keys used in every read and write, so only rows of this budget header and revision are
        /// touched.
        /// </summary>
        int butceId, revizyonId;
        /// <summary>
        /// Column name chosen once in the constructor and concatenated into the update statements.
        /// </summary>
        string updateFieldName;
        Butce butce;
        /// <summary>
        /// When true, the target is DEGER_OD and every period's dates are shifted back one year
        /// before querying; when false, the target is DEGER_GD and the dates are used as they are.
        /// </summary>
        bool gecmis = true;
        /// <summary>
        /// Running contributions for unit-price values; it grows across all periods and is filtered
        /// by BoyutId, Donem and DegerId, so a parent's price is always recomputed from all
        /// children seen so far.
        /// </summary>
        List<MiktarTutar> boyutMiktarTutar = new List<MiktarTutar>();
        /// <summary>
        /// Step counter shared with peralog; each islemEkle call gets the next number and
        /// islemBitir closes that same number.
        /// </summary>
        int logsay = 0;
        PeraLog peralog;

        public ButceGecmisDonemRefresh(int butceId, int revizyonId, DataPortEntitiesSc dpe,bool gecmis)
        {
            this.gecmis = gecmis;
            updateFieldName = (!gecmis) ? "DEGER_GD" : "DEGER_OD";
            peralog = new PeraLog((!gecmis) ? "GUNCEL DÖNEM VERİLERİ HESAPLAMA" : "ÖNCEKİ DÖNEM VERİLERİ HESAPLAMA", false);
            peralog.basla();
            this.dpe = dpe;
            this.butceId = butceId;
            this.revizyonId = revizyonId;

            // butce supplies the hierarchy, dimensions, selected values and detail periods that
            // every later lookup reads from memory.
            butce = new ButceOperasyonlari(1).getButce(butceId, revizyonId, false, 0);

            // Runs before start, so a missing view aborts the refresh before the column is zeroed.
            viewKontrol();

            try
            {
                start();
            }
            catch (DbEntityValidationException ex)
            {
                string errors = "";
                foreach (var validationErrors in ex.EntityValidationErrors)
                {
                    errors += "Entity:" + validationErrors.Entry.Entity.GetType().Name + "\n";
                    foreach (var validationError in validationErrors.ValidationErrors)
                    {
                        errors += validationError.PropertyName + ":" + validationError.ErrorMessage;
                    }
                }
                throw new System.ServiceModel.FaultException(errors ?? "");
            }

            // Logged after start returns; the SaveChanges call itself has already run at the end
            // of start.
            logsay++;
            peralog.islemEkle(logsay, "COMMIT ISLEMI", true);

            peralog.islemBitir(logsay);

            peralog.bitir();

            peralog.rapor(true, 10, false);
        }
        /// <summary>
        /// Builds the view name for each selected value and checks INFORMATION_SCHEMA.VIEWS;
        /// SingleOrDefault yields null when no row comes back, which raises a FaultException naming
        /// the view.
        /// </summary>
        void viewKontrol()
        {
            foreach (var boyutDeger in butce.butceSecilenBirimler)
            {
                string boyutViewName = getBoyutViewName(boyutDeger.GROUP_NAME);
                var resultView = dpe.Database.SqlQuery<int?>(@"
                            SELECT 1 
                          FROM INFORMATION_SCHEMA.VIEWS WHERE TABLE_NAME=@viewName ", new SqlParameter("@viewName", boyutViewName)).SingleOrDefault();
                if (resultView == null)
                {
                    throw new System.ServiceModel.FaultException(boyutViewName + " Bulunamadı!");
                }
            }
        }
        public void consolWrite(string text, bool time, bool clear)
        {
            if (clear) Console.Clear();
            // The time is printed without zero padding, so seconds past 9:05:03 show as 9:5:3.
            if (time)
                Console.WriteLine(DateTime.Now.Hour.ToString() + ":" + DateTime.Now.Minute.ToString() + ":" + DateTime.Now.Second.ToString() + ":" + text);
            else
                Console.WriteLine(text);
        }
        public void start()
        {
            // Clearing the whole column first means any detail row with no matching source data
            // ends at zero instead of keeping an earlier value; later leaf writes skip zero
            // results for the same reason.
            dpe.Database.ExecuteSqlCommand("update  [bdgo].RENVAREN_BUTCE_DETAY_BIRIM  set " + updateFieldName + " = 0 where BASLIK_ID=" + butceId + " and REVIZYON_ID=" + revizyonId);
            logsay++;
            peralog.islemEkle(logsay, "select donemler ", true);
            // The maximum level is taken across all roots, so only nodes at that single deepest
            // level are queried directly.
            var maxDuzeyId = butce.butceBoyutlari.Select(p => p.DUZEY_ID).Max();
            int[] rootlar = butce.butceBoyutlari.Select(p => p.ROOT_ID).Distinct().ToArray();
            var db = new DataportEntities();
            // Distinct start/end pairs from the detail period table; DATEADD with 0 years leaves
            // the dates unchanged.
            SqlResultDonemler[] donemListesi = db.Database.SqlQuery<SqlResultDonemler>(@"select DATEADD(year,0,tar.BAS_TARIH)  as BAS_TARIH, DATEADD(year,0,tar.BIT_TARIH) as BIT_TARIH from [bdgo].RENVAREN_BUTCE_DETAY_DONEM tar where tar.BASLIK_ID=" + butceId + " GROUP BY tar.BAS_TARIH,tar.BIT_TARIH").ToArray();
            db.Database.Connection.Close();
            db.Dispose();

            peralog.islemBitir(logsay);
            // Total step count tells the log how many period steps follow the ones already
            // recorded.
            peralog.setTopIslem(donemListesi.Count() + logsay);

            foreach (var donem in donemListesi)
            {
                logsay++;
                peralog.islemEkle(logsay, "boyutlar en alt duzey ilk", true);
                foreach (var rootId in rootlar)
                {
                    // Parents of the leaf level: nodes under this root sitting one level above the
                    // deepest.
                    ButceDetaySurrogate[] boyutlar = butce.butceBoyutlari.Where(p => p.ROOT_ID == rootId && p.DUZEY_ID == maxDuzeyId - 1).ToArray();
                    foreach (var boyutBirUst in boyutlar)
                    {
                        string sql = "";
                        // Where clause pinning every ancestor of the parent and the parent itself
                        // to their names.
                        string sqlWhere = getBoyutSqlWhere(boyutBirUst, rootId);
                        // First child at the deepest level whose KIRILIM_ID points at this
                        // parent's SIRA_ID; its hierarchy field joins the view to B.BOYUT_ADI.
                        ButceDetaySurrogate boyut = butce.butceBoyutlari.Where(p => p.ROOT_ID == rootId && p.DUZEY_ID == maxDuzeyId && p.KIRILIM_ID == boyutBirUst.SIRA_ID).FirstOrDefault();
                        KirilimSurrogate boyutKirilim = getKirilimTableFieldName(boyut.KIRILIMDB_ID);
                        foreach (var boyutDeger in butce.butceSecilenBirimler)
                        {
                            string formul = "";
                            // For BIRIMFIYAT the value is SUM(PARAM_1)/SUM(PARAM_2), e.g. 500/20
                            // gives 25; NULLIF turns a zero denominator into NULL and ISNULL then
                            // yields 0. The two sums are also returned so parents can recompute
                            // their own ratio.
                            if (boyutDeger.FORMUL_TYPE == "BIRIMFIYAT")
                            {
                                formul = "ISNULL(SUM(" + boyutDeger.PARAM_1 + @")/NULLIF(SUM(" + boyutDeger.PARAM_2 + @"),0),0) as X_DEGER, SUM(" + boyutDeger.PARAM_1 + @") as OD_DEGER_PARAM_1,SUM(" + boyutDeger.PARAM_2 + @") as OD_DEGER_PARAM_2 ";
                            }
                            else
                            {
                                // Other formulas simply sum FIELD_NAME, returning zero for the two
                                // parameter columns so both shapes map to
                                // SqlResultOncekiDonemDeger.
                                formul = "SUM(A." + boyutDeger.FIELD_NAME + @") as X_DEGER,SUM(0.0) as  OD_DEGER_PARAM_1 ,SUM(0.0) as OD_DEGER_PARAM_2 ";
                            }

                            // Grouped by B.SIRA_ID, so each result row is one deepest-level detail
                            // row of this budget that matches the parent's path, the company and
                            // the date range.
                            sql = "select " + formul + @"  , B.SIRA_ID from " + getBoyutViewName(boyutDeger.GROUP_NAME) + @" A , [bdgo].RENVAREN_BUTCE_DETAY B where " + sqlWhere + " " + boyutKirilim.FIELD_NAME + @"=B.BOYUT_ADI  and B.BASLIK_ID=" + butceId + @" and B.KIRILIM_ID= " + boyut.KIRILIM_ID + " and A.SIRKET_NO = " + butce.butceBaslik.SIRKET_NO + @" and  A.TARIH between @tar1 and  @tar2 GROUP BY B.SIRA_ID";

                            Console.Clear();
                            Console.WriteLine(boyutBirUst.BOYUT_ADI + ":" + boyutDeger.CAPTION + ":" + boyutBirUst.KIRILIM_ID + @" > " + sql);

                            // With gecmis true, both bounds move back one year, so the same
                            // calendar span of the previous year is queried.
                            var yilFarki = (gecmis) ? -1 : 0;
                            // A separate context is opened per query and closed and disposed right
                            // after reading, leaving dpe for the updates.
                            DataportEntities db2 = new DataportEntities();
                            peralog.itemBasla(sql + " , " + donem.BAS_TARIH.AddYears(yilFarki) + " , " + donem.BIT_TARIH.AddYears(yilFarki));
                            var sqlResult = db2.Database.SqlQuery<SqlResultOncekiDonemDeger>(sql, new SqlParameter("tar1", donem.BAS_TARIH.AddYears(yilFarki)), new SqlParameter("tar2", donem.BIT_TARIH.AddYears(yilFarki))).ToArray();
                            db2.Database.Connection.Close();
                            db2.Dispose();
                            peralog.itemBitir();
                            double toplamDegerIc = 0.0;
                            double toplamTutar = 0.0;
                            double toplamMiktar = 0.0;
                            foreach (var item in sqlResult)
                            {
                                Console.WriteLine("===============");

                                // Detail period row for this period start and detail row;
                                // LastOrDefault gives 0 when none matches.
                                int DETAY_DONEM_SIRA_ID = butce.butceDetayDonemleri.Where(p => p.BAS_TARIH == donem.BAS_TARIH && p.DETAY_SIRA_ID == item.SIRA_ID).Select(p => p.SIRA_ID).LastOrDefault();
                                // Zero results are not written, since the column was already reset
                                // to 0.
                                if (item.X_DEGER != 0.0m)
                                {
                                    peralog.itemBasla("Update İtem");
                                    dpe.Database.ExecuteSqlCommand("update  [bdgo].RENVAREN_BUTCE_DETAY_BIRIM set " + updateFieldName + "=@val where BASLIK_ID=@BASLIK_ID and  REVIZYON_ID=@REVIZYON_ID and DETAY_DONEM_SIRA_ID=@DETAY_DONEM_SIRA_ID and  DETAY_SIRA_ID=@DETAY_SIRA_ID and DEGERLER_ID=@DEGERLER_ID",
                                        new SqlParameter("@val", (double)item.X_DEGER), new SqlParameter("@BASLIK_ID", butceId), new SqlParameter("@REVIZYON_ID", revizyonId)
                                        , new SqlParameter("@DETAY_DONEM_SIRA_ID", DETAY_DONEM_SIRA_ID), new SqlParameter("@DETAY_SIRA_ID", item.SIRA_ID), new SqlParameter("@DEGERLER_ID", boyutDeger.ID));
                                    peralog.itemBitir();
                                }
                                // Totals across the leaf rows of one parent; for unit prices
                                // toplamDegerIc only serves as the nonzero check, while the tutar
                                // and miktar sums are passed up.
                                toplamDegerIc += (double)item.X_DEGER;
                                toplamTutar += (double)item.OD_DEGER_PARAM_1;
                                toplamMiktar += (double)item.OD_DEGER_PARAM_2;
                            }
                            // When every leaf result is zero, the parent chain is left untouched.
                            if (toplamDegerIc != 0.0)
                            {
                                if (boyutDeger.FORMUL_TYPE == "BIRIMFIYAT")
                                {
                                    updateUstKirilimlarBF(boyutBirUst, donem.BAS_TARIH, toplamTutar, toplamMiktar, boyutDeger.ID);
                                }
                                else
                                {
                                    updateUstKirilimlar(boyutBirUst, donem.BAS_TARIH, toplamDegerIc, boyutDeger.ID);
                                }
                            }
                        }
                    }
                }
                peralog.islemBitir(logsay);
            }
            // Persists the entity changes made by the roll-up methods; the direct SQL updates
            // above were already executed.
            dpe.SaveChanges();
        }
        /// <summary>
        /// Records this contribution for the parent and then for each ancestor, and replaces each
        /// node's value with the ratio of all recorded tutar to all recorded miktar. Example:
        /// children contributing 100/10 and 300/20 give the parent 400/30, about 13.33. The walk
        /// stops when KIRILIM_ID reaches 0.
        /// </summary>
        public void updateUstKirilimlarBF(ButceDetaySurrogate boyut, DateTime bastar, double ekleTutar, double ekleMiktar, int degerID)
        {
            int kirilimId = boyut.KIRILIM_ID;
            int DETAY_DONEM_SIRA_ID = butce.butceDetayDonemleri.Where(p => p.BAS_TARIH == bastar && p.DETAY_SIRA_ID == boyut.SIRA_ID).Select(p => p.SIRA_ID).LastOrDefault();
            boyutMiktarTutar.Add(new MiktarTutar { BoyutId = boyut.ID, Donem = bastar, DegerId = degerID, miktar = ekleMiktar, tutar = ekleTutar });
            var sumTutar = boyutMiktarTutar.Where(p => p.BoyutId == boyut.ID && p.Donem == bastar && p.DegerId == degerID).Select(p => p.tutar).DefaultIfEmpty(0).Sum();
            var sumMiktar = boyutMiktarTutar.Where(p => p.BoyutId == boyut.ID && p.Donem == bastar && p.DegerId == degerID).Select(p => p.miktar).DefaultIfEmpty(0).Sum();
            // A zero quantity total gives 0 instead of dividing.
            var sumBirimFiyat = (sumMiktar != 0) ? (sumTutar / sumMiktar) : 0;
            var butceDetayBirim = dpe.RENVAREN_BUTCE_DETAY_BIRIM.Where(p => p.BASLIK_ID == butceId && p.REVIZYON_ID == revizyonId && p.DETAY_DONEM_SIRA_ID == DETAY_DONEM_SIRA_ID && p.DETAY_SIRA_ID == boyut.SIRA_ID && p.DEGERLER_ID == degerID).FirstOrDefault();
            if (gecmis) butceDetayBirim.DEGER_OD = sumBirimFiyat; else butceDetayBirim.DEGER_GD = sumBirimFiyat;
            while (kirilimId != 0)
            {
                ButceDetaySurrogate boyutx = butce.butceBoyutlari.Where(p => p.SIRA_ID == kirilimId).FirstOrDefault();
                DETAY_DONEM_SIRA_ID = butce.butceDetayDonemleri.Where(p => p.BAS_TARIH == bastar && p.DETAY_SIRA_ID == boyutx.SIRA_ID).Select(p => p.SIRA_ID).LastOrDefault();
                boyutMiktarTutar.Add(new MiktarTutar { BoyutId = boyutx.ID, Donem = bastar, DegerId = degerID, miktar = ekleMiktar, tutar = ekleTutar });
                sumTutar = boyutMiktarTutar.Where(p => p.BoyutId == boyutx.ID && p.Donem == bastar && p.DegerId == degerID).Select(p => p.tutar).DefaultIfEmpty(0).Sum();
                sumMiktar = boyutMiktarTutar.Where(p => p.BoyutId == boyutx.ID && p.Donem == bastar && p.DegerId == degerID).Select(p => p.miktar).DefaultIfEmpty(0).Sum();
                sumBirimFiyat = (sumMiktar != 0) ? (sumTutar / sumMiktar) : 0;
                butceDetayBirim = dpe.RENVAREN_BUTCE_DETAY_BIRIM.Where(p => p.BASLIK_ID == butceId && p.REVIZYON_ID == revizyonId && p.DETAY_DONEM_SIRA_ID == DETAY_DONEM_SIRA_ID && p.DETAY_SIRA_ID == boyutx.SIRA_ID && p.DEGERLER_ID == degerID).FirstOrDefault();
                if (gecmis) butceDetayBirim.DEGER_OD = sumBirimFiyat; else butceDetayBirim.DEGER_GD = sumBirimFiyat;
                kirilimId = boyutx.KIRILIM_ID;
            }
        }
        /// <summary>
        /// Adds the children's total to the parent and to every ancestor up to the node with
        /// KIRILIM_ID 0, so each level accumulates the sums of all leaf groups beneath it across
        /// repeated calls in the same run.
        /// </summary>
        public void updateUstKirilimlar(ButceDetaySurrogate boyut, DateTime bastar, double ekleRakam, int degerID)
        {
            int kirilimId = boyut.KIRILIM_ID;
            int DETAY_DONEM_SIRA_ID = butce.butceDetayDonemleri.Where(p => p.BAS_TARIH == bastar && p.DETAY_SIRA_ID == boyut.SIRA_ID).Select(p => p.SIRA_ID).LastOrDefault();
            var butceDetayBirim = dpe.RENVAREN_BUTCE_DETAY_BIRIM.Where(p => p.BASLIK_ID == butceId && p.REVIZYON_ID == revizyonId && p.DETAY_DONEM_SIRA_ID == DETAY_DONEM_SIRA_ID && p.DETAY_SIRA_ID == boyut.SIRA_ID && p.DEGERLER_ID == degerID).FirstOrDefault();
            if (gecmis) butceDetayBirim.DEGER_OD += ekleRakam; else butceDetayBirim.DEGER_GD += ekleRakam;
            while (kirilimId != 0)
            {
                ButceDetaySurrogate boyutx = butce.butceBoyutlari.Where(p => p.SIRA_ID == kirilimId).FirstOrDefault();
                DETAY_DONEM_SIRA_ID = butce.butceDetayDonemleri.Where(p => p.BAS_TARIH == bastar && p.DETAY_SIRA_ID == boyutx.SIRA_ID).Select(p => p.SIRA_ID).LastOrDefault();
                butceDetayBirim = dpe.RENVAREN_BUTCE_DETAY_BIRIM.Where(p => p.BASLIK_ID == butceId && p.REVIZYON_ID == revizyonId && p.DETAY_DONEM_SIRA_ID == DETAY_DONEM_SIRA_ID && p.DETAY_SIRA_ID == boyutx.SIRA_ID && p.DEGERLER_ID == degerID).FirstOrDefault();

                if (gecmis) butceDetayBirim.DEGER_OD += ekleRakam; else butceDetayBirim.DEGER_GD += ekleRakam;

                kirilimId = boyutx.KIRILIM_ID;
            }
        }
        /// <summary>
        /// Joins the distinct hierarchy group names in their butce.hiyerarsi order, then the value
        /// group; groups BOLGE and URUN with value group SATIS give BUTCE_BOLGE_URUN_SATIS_VIEW.
        /// </summary>
        public string getBoyutViewName(string degerTableName)
        {
            string pre = "";
            var keys = butce.hiyerarsi.Select(p => p.GROUP_NAME).Distinct().ToArray();
            foreach (var key in keys)
            {
                pre = pre + key + "_";
            }
            pre = pre + degerTableName;
            return "BUTCE_" + pre + "_VIEW";
        }
        /// <summary>
        /// Walks upward from the node's parent, adding an A.field='name' predicate per ancestor
        /// with single quotes doubled, then appends the node's own predicate last. Every predicate
        /// ends in "and ", so the result is followed directly by the join condition in start.
        /// </summary>
        public string getBoyutSqlWhere(ButceDetaySurrogate boyut, int rootId)
        {
            int kirilimId = boyut.KIRILIM_ID;
            string SQLWHERE = "";
            while (kirilimId != 0)
            {
                ButceDetaySurrogate boyutx = butce.butceBoyutlari.Where(p => p.SIRA_ID == kirilimId).FirstOrDefault();
                KirilimSurrogate kirilim = getKirilimTableFieldName(boyutx.KIRILIMDB_ID);
                SQLWHERE = SQLWHERE + "A." + kirilim.FIELD_NAME + @"='" + boyutx.BOYUT_ADI.Replace("'", "''") + @"' and ";
                kirilimId = boyutx.KIRILIM_ID;
            }
            KirilimSurrogate kirilim2 = getKirilimTableFieldName(boyut.KIRILIMDB_ID);
            SQLWHERE = SQLWHERE + kirilim2.FIELD_NAME + @"='" + boyut.BOYUT_ADI.Replace("'", "''") + @"' and ";
            return SQLWHERE;
        }
        public DegerSurrogate getDegerTableFieldName(int id)
        {
            // Returns the selected value with this ID, or null when none matches.
            return butce.butceSecilenBirimler.Where(p => p.ID == id).FirstOrDefault();
        }
        public KirilimSurrogate getKirilimTableFieldName(int id)
        {
            // Returns the hierarchy entry with this ID, or null when none matches.
            return butce.hiyerarsi.Where(p => p.ID == id).FirstOrDefault();
        }
    }
    /// <summary>
    /// One contribution of tutar and miktar to a node for a period and value, kept in
    /// boyutMiktarTutar.
    /// </summary>
    class MiktarTutar
    {
        public double miktar { get; set; }
        public double tutar { get; set; }
        public int BoyutId { get; set; }
        public DateTime Donem { get; set; }
        public int DegerId { get; set; }
    }
    /// <summary>
    /// Property names match the column aliases in start's query; SqlQuery maps result columns to
    /// properties by name.
    /// </summary>
    class SqlResultOncekiDonemDeger
    {
        public decimal X_DEGER { get; set; }
        public decimal OD_DEGER_PARAM_1 { get; set; }
        public decimal OD_DEGER_PARAM_2 { get; set; }
        public int SIRA_ID { get; set; }
    }
    /// <summary>
    /// Receives the start and end columns of the period query in start.
    /// </summary>
    class SqlResultDonemler
    {
        public DateTime BAS_TARIH { get; set; }
        public DateTime BIT_TARIH { get; set; }
    }
}
