/*
 * Fills one column of RENVAREN_BUTCE_DETAY_BIRIM for a budget and revision with figures read from
 * reporting views. The constructor loads the Butce, picks DEGER_GD with no year shift or DEGER_OD
 * shifted one year back, and may run basla at once. basla walks periods, parent details and
 * qualifying values, builds a SELECT for each through getBoyutSqlWhere and getSql, and queues an
 * UPDATE per matching figure row. The queued batch, led by a reset to zero, runs in one
 * transaction.
 */
using CydeMex;
using SolnoLia.ButceOlusturma;
using EltevanEntityLibrary;
using EltevanSurrogateLibrary;
using EltevanSurrogateLibrary.Butce;
using System;
using System.Linq;
using System.Data.Entity;
using EltevanEntitiyLibrarySc;
using System.Data.SqlClient;
using System.ServiceModel;
using System.Reflection.Emit;

namespace SolnoLia.ErpEntegrasyonNS
{
    public class ErpEntegrasyon
    {

        int butceId = 0;
        int revizyonId = 0;
        Butce butce = null;
        DataportEntities dpe = null;
        string updateFieldName = "";
        int cikaryil = 0;
        /// <summary>
        /// When islemtipi is neither update type, updateFieldName stays empty and basla would build
        /// invalid SQL, so call with baslat true only for those two types.
        /// </summary>
        public ErpEntegrasyon(int butceId, int revizyonId, ErpEntegrasyonTip islemtipi, bool baslat)
        {

            this.butceId = butceId;
            this.revizyonId = revizyonId;

            // Every helper below reads butce, so it has to be loaded before basla runs.
            butce = new ButceOperasyonlari(1).getButce(butceId, revizyonId, false, 0);

            if (islemtipi == ErpEntegrasyonTip.GUNCEL_DONEM_GUNCELLE)
            {

                updateFieldName = "DEGER_GD";
                cikaryil = 0;
            }
            else if (islemtipi == ErpEntegrasyonTip.ONCEKI_DONEM_GUNCELLE)
            {
                updateFieldName = "DEGER_OD";
                cikaryil = -1;
            }
            // Because basla runs inside the constructor, a failed update surfaces as the
            // constructor throwing a FaultException.
            if (baslat)
                basla();


        }
        
        DateTime[] getLFLTarihleri(DateTime bas,DateTime bit)
        {
            return null;
        }
        void basla()
        {
            string sql = "";
            // The reset comes first in the batch, so a figure row that gets no query result ends
            // at 0 instead of keeping an older value.
            sql = sql + " \n update [bdgo].RENVAREN_BUTCE_DETAY_BIRIM  set "+updateFieldName+"=0 WHERE BASLIK_ID=" + butce.butceBaslik.ID + " and REVIZYON_ID="+revizyonId+";";

            dpe = new DataportEntities();
            dpe.Database.CommandTimeout = 100;
            // With three hierarchy entries duzey is 2: details at DUZEY_ID 2 act as parents and
            // their children are looked up at DUZEY_ID 3.
            int duzey = butce.hiyerarsi.Count() - 1;
            var detaylar = getDetay(duzey);
            // Only formulas flagged ALT_GRUP and ONCEKI_DONEM with an empty FORMUL_STR take part;
            // if none qualify, no SELECT runs and the batch only resets.
            var degerler = butce.secilenDegerlerinFormulleri.Join(butce.butceSecilenBirimler, f => f.DEGERLER_ID, d => d.ID, (f, d) => new {f,d }).Where(b=>b.f.ALT_GRUP&&b.f.FORMUL_STR==""&&b.f.ONCEKI_DONEM).Select(b =>new DegerSurrogate
            {
                ID = b.d.ID,
                TABLE_NAME = b.d.TABLE_NAME,
                FIELD_NAME = b.d.FIELD_NAME,
                CAPTION = b.d.CAPTION,
                GROUP_NAME = b.d.GROUP_NAME,
                FORMUL_TYPE = b.d.FORMUL_TYPE,
                FORMUL_GROUP = b.d.FORMUL_GROUP,
                PARAM_1 = b.d.PARAM_1,
                PARAM_2 = b.d.PARAM_2
            }).
              ToArray();
            for (int donem = 0; donem < butce.butceDetayDonemleri.Count(); donem++)
            {

                foreach (var d in detaylar)
                {

                    // Only the first child with the same ROOT_ID whose KIRILIM_ID equals the
                    // parent's SIRA_ID is used; its hierarchy entry gives the column matched to
                    // B.BOYUT_ADI, and a parent without a child is skipped.
                    var item = getDetayIlk(duzey + 1, d);
                    if (item == null)
                        continue;
                    var ks = getKirilim(item.KIRILIMDB_ID);
                    // The where prefix describes the parent and its ancestors, not the child.
                    var boyut = getBoyutSqlWhere(d);

                    foreach (var deger in degerler)
                    {
                        string str = getSql(deger, boyut, ks, item.KIRILIM_ID);

                        Console.WriteLine(donem.ToString() + "  : " + str);
                        writef(str);
                        SqlResultOncekiDonemDeger[] resErp;
                        // These parameters must match the branch getSql took: the weekly GEÇEN_YIL
                        // query names @gecenyil and @hafta, every other shape @tar1 and @tar2.
                        if(butce.butceBaslik.OD_HESAPLAMA_TIPI==OD_HESAPLAMA_TIPI_ENUM.GEÇEN_YIL&&butce.butceBaslik.DONEM==ButceDonem.HAFTALIK)
                          resErp = dpe.Database.SqlQuery<SqlResultOncekiDonemDeger>(str, new System.Data.SqlClient.SqlParameter("gecenyil", butce.butceDetayDonemleri[donem].BAS_TARIH.AddYears(cikaryil).Year), new System.Data.SqlClient.SqlParameter("hafta", butce.butceDetayDonemleri[donem].HAFTA)).ToArray();
                        else
                            resErp = dpe.Database.SqlQuery<SqlResultOncekiDonemDeger>(str, new System.Data.SqlClient.SqlParameter("tar1", butce.butceDetayDonemleri[donem].BAS_TARIH.AddYears(cikaryil)), new System.Data.SqlClient.SqlParameter("tar2", butce.butceDetayDonemleri[donem].BIT_TARIH.AddYears(cikaryil))).ToArray();

                        foreach (var resItemErp in resErp)
                        {

                            // A branch with no figure row for this period and value has nothing to
                            // update, so it is skipped.
                            var detaybirim = butce.rakamlar.Where(p => p.DETAY_SIRA_ID == resItemErp.SIRA_ID && p.DETAY_DONEM_SIRA_ID ==  butce.butceDetayDonemleri[donem].SIRA_ID&&p.DEGERLER_ID==deger.ID && p.REVIZYON_ID == revizyonId).FirstOrDefault();  
                            if (detaybirim == null)
                                continue;
                            // Invariant culture keeps a dot separator whatever the server culture,
                            // so 12.5 is written as 12.5000000; a later statement for the same ID
                            // overrides an earlier one.
                            sql = sql + " \n update [bdgo].RENVAREN_BUTCE_DETAY_BIRIM  set " + updateFieldName + "=" + resItemErp.X_DEGER.ToString("0.0000000", System.Globalization.CultureInfo.InvariantCulture) + " WHERE ID=" + detaybirim.ID + ";";
                        }

                    }
                }
            }
            // A single ExecuteSqlCommand in a transaction applies the reset and all updates
            // together or not at all.
            System.Data.Entity.DbContextTransaction dbTran = dpe.Database.BeginTransaction();
            
            try
            {
                dpe.Database.ExecuteSqlCommand(sql);
                dbTran.Commit();

            }
            catch (Exception ex)
            {

                dbTran.Rollback();
                // Callers receive a FaultException carrying only the original message, without the
                // inner exception.
                throw new FaultException(ex.Message);

            }


        }
        ButceDetaySurrogate[] getDetay(int duzey)
        {
            return butce.butceBoyutlari.Where(p => p.DUZEY_ID == duzey).ToArray();

        }

        ButceDetaySurrogate getDetayIlk(int duzey, ButceDetaySurrogate ustDetay)
        {

            return butce.butceBoyutlari.Where(p => p.ROOT_ID == ustDetay.ROOT_ID && p.DUZEY_ID == duzey && p.KIRILIM_ID == ustDetay.SIRA_ID).FirstOrDefault();

        }

        /// <summary>
        /// For a named season the fragment selects the season linked through ONCEKI_SEZON_ID; for
        /// DIGER it selects seasons that are neither a previous season nor a detail season of the
        /// header's SEZON_ID. Any other field yields an empty string.
        /// </summary>
        string getSezonBaslikSql(ButceDetaySurrogate boyut, KirilimSurrogate ks)
        {
            string str = "";

            if (boyut.BOYUT_ADI != "DIGER" && ks.FIELD_NAME == "SEZON_BASLIK")
                str = " (Select MAX(SEZ2.SEZON_ADI) from RENVAREN_URUN_SEZON SEZ1 left join RENVAREN_URUN_SEZON SEZ2  on (SEZ1.ONCEKI_SEZON_ID=SEZ2.ID)  where SEZ1.SEZON_ADI='" + boyut.BOYUT_ADI.Replace("'", "''") + "' ) and  ";
            else
                if ((boyut.BOYUT_ADI == "DIGER" && ks.FIELD_NAME == "SEZON_BASLIK"))
                str = " (Select A.SEZON_ADI from  RENVAREN_URUN_SEZON A where ID not in  (SELECT ONCEKI_SEZON_ID FROM RENVAREN_URUN_SEZON sez LEFT JOIN RENVAREN_URUN_SEZON_DETAY sez_detay ON (sez.ID = sez_detay.DETAY_SEZON_ID) WHERE        sez_detay.SEZON_ID =" + butce.butceBaslik.SEZON_ID + ")  and ID not in ( SELECT      sez_detay.DETAY_SEZON_ID FROM            RENVAREN_URUN_SEZON sez LEFT JOIN  RENVAREN_URUN_SEZON_DETAY sez_detay ON (sez.ID = sez_detay.DETAY_SEZON_ID) WHERE        sez_detay.SEZON_ID =" + butce.butceBaslik.SEZON_ID + "  )) and  ";

            return str;

        }

        /// <summary>
        /// Like getBoyutSqlWhere, but a SEZON_BASLIK level becomes a "SEZON in (subquery)"
        /// condition; if several levels are SEZON_BASLIK, the boyut's own level wins, otherwise the
        /// one nearest the root, since str2 is overwritten as the walk climbs.
        /// </summary>
        string getBoyutSqlWhereSezon(ButceDetaySurrogate boyut)
        {
            int kirilimId = boyut.KIRILIM_ID;
            string str = "";
            string str2 = "";
            while (kirilimId != 0)
            {
                var boyut2 = butce.butceBoyutlari.Where(p => p.SIRA_ID == kirilimId).FirstOrDefault();
                var ks = getKirilim(boyut2.KIRILIMDB_ID);

                if (ks.FIELD_NAME == "SEZON_BASLIK")
                    str2 = getSezonBaslikSql(boyut2, ks);
                else
                    str = str + "A." + ks.FIELD_NAME + "='" + boyut2.BOYUT_ADI.Replace("'", "''") + "' and ";

                kirilimId = boyut2.KIRILIM_ID;
            }
            var ks2 = getKirilim(boyut.KIRILIMDB_ID);

            if (ks2.FIELD_NAME == "SEZON_BASLIK")
                str2 = getSezonBaslikSql(boyut, ks2);
            else
                str = str + ks2.FIELD_NAME + "='" + boyut.BOYUT_ADI.Replace("'", "''") + "' and  ";
            if (str2 != "")
                str = str + " SEZON in " + str2;
            if (butce.butceBaslik.SIRKET_NO != 0)
                str = str + "SIRKET_NO='" + butce.butceBaslik.SIRKET_NO + "' and  ";
            return str;
        }

        /// <summary>
        /// A detail with BOYUT_ADI X on field F2 whose parent has BOYUT_ADI Y on F1 and KIRILIM_ID
        /// 0 yields "A.F1='Y' and F2='X' and  ", plus SIRKET_NO when non-zero; the trailing "and"
        /// lets getSql append the join to B.
        /// </summary>
        string getBoyutSqlWhere(ButceDetaySurrogate boyut)
        {
            if (butce.butceBaslik.SEZON_ID != 0)
                return getBoyutSqlWhereSezon(boyut);
            int kirilimId = boyut.KIRILIM_ID;
            string str = "";
            while (kirilimId != 0)
            {
                var boyut2 = butce.butceBoyutlari.Where(p => p.SIRA_ID == kirilimId).FirstOrDefault();
                var ks = getKirilim(boyut2.KIRILIMDB_ID);
                str = str + "A." + ks.FIELD_NAME + "='" + boyut2.BOYUT_ADI.Replace("'","''") + "' and ";
                kirilimId = boyut2.KIRILIM_ID;
            }
            var ks2 = getKirilim(boyut.KIRILIMDB_ID);
            str = str + ks2.FIELD_NAME + "='" + boyut.BOYUT_ADI.Replace ("'", "''") + "' and  ";
            if (butce.butceBaslik.SIRKET_NO != 0)
                str = str + "SIRKET_NO='" + butce.butceBaslik.SIRKET_NO + "' and  ";
            return str;
        }

        /// <summary>
        /// For BIRIMFIYAT, X_DEGER is SUM(PARAM_1) over the sum of non-zero PARAM_2, so sums of 200
        /// and 50 give 4, and an all-zero PARAM_2 yields 0 through ISNULL. Grouping by B.SIRA_ID
        /// gives one row per detail, matched in basla to DETAY_SIRA_ID.
        /// </summary>
        string getSql(DegerSurrogate deger,string sqlWhere,KirilimSurrogate kirilim,int KIRILIM_ID)
        {
            string secimSql = "";
            if (deger.FORMUL_TYPE == "BIRIMFIYAT")
            {
                secimSql = string.Format(" CASE WHEN SUM(NULLIF({1},0))=0 THEN 0 ELSE  ISNULL(SUM({0})/SUM(NULLIF({1},0)),0) END as X_DEGER, ISNULL(SUM({2}),0) as OD_DEGER_PARAM_1,ISNULL(SUM({3}),0) as OD_DEGER_PARAM_2 ", deger.PARAM_1, deger.PARAM_2, deger.PARAM_1, deger.PARAM_2);
            }
            else
            {
                secimSql = "ISNULL(SUM(A." + deger.FIELD_NAME + "),0) as X_DEGER,SUM(0.0) as  OD_DEGER_PARAM_1 ,SUM(0.0) as OD_DEGER_PARAM_2 ";

            }
            // Non-GEÇEN_YIL budgets match rows whose TARIH is an LFL_TARIH of a TARIH row in the
            // range; GEÇEN_YIL uses the range directly, or for weekly periods the TARIH rows of
            // that year and week.
            if (butce.butceBaslik.OD_HESAPLAMA_TIPI != OD_HESAPLAMA_TIPI_ENUM.GEÇEN_YIL)
            {
                return "select " + secimSql + "  , B.SIRA_ID from " + getBoyutViewName(deger.GROUP_NAME) + " A , RENVAREN_BUTCE_DETAY B where " + sqlWhere + " " + kirilim.FIELD_NAME + "=B.BOYUT_ADI  and B.BASLIK_ID=" + butceId + " and B.KIRILIM_ID= " + KIRILIM_ID + " and  A.TARIH in  (Select LFL_TARIH from TARIH Where TARIH between @tar1 and  @tar2)  GROUP BY B.SIRA_ID";
            }
            else
            {
                if (butce.butceBaslik.DONEM != ButceDonem.HAFTALIK)
                    return "select " + secimSql + "  , B.SIRA_ID from " + getBoyutViewName(deger.GROUP_NAME) + " A , RENVAREN_BUTCE_DETAY B where " + sqlWhere + " " + kirilim.FIELD_NAME + "=B.BOYUT_ADI  and B.BASLIK_ID=" + butceId + " and B.KIRILIM_ID= " + KIRILIM_ID + " and  A.TARIH between @tar1 and  @tar2 GROUP BY B.SIRA_ID";
                else
                    return "select " + secimSql + "  , B.SIRA_ID from " + getBoyutViewName(deger.GROUP_NAME) + " A , RENVAREN_BUTCE_DETAY B where " + sqlWhere + " " + kirilim.FIELD_NAME + "=B.BOYUT_ADI  and B.BASLIK_ID=" + butceId + " and B.KIRILIM_ID= " + KIRILIM_ID + " and  A.TARIH in  (Select TARIH from TARIH Where year(TARIH)=@gecenyil and HAFTA=@hafta)  GROUP BY B.SIRA_ID";


            }
        }

        /// <summary>
        /// Groups G2 and G1 with value group V give BUTCE_G1_G2_V_T.
        /// </summary>
        string getBoyutViewName(string degerTableName)
        {
            string str = "";
            var groups = butce.hiyerarsi.OrderBy(p => p.GROUP_NAME).Select(p => p.GROUP_NAME).Distinct().ToArray();
            foreach (var gr in groups)
            {
                str = str + gr + "_";
            }
            str = str + degerTableName;

            return "BUTCE_" + str + "_T";
        }

        KirilimSurrogate getKirilim(int id)
        {
            return butce.hiyerarsi.Where(p => p.ID == id).FirstOrDefault();



        }

        /// <summary>
        /// Uses the same child level basla reaches through duzey + 1, takes the value straight from
        /// butceSecilenBirimler without the formula filter, returns "HATA" when no child exists,
        /// and leaves the SQL parameters unbound.
        /// </summary>
        public string getBoyutSql_Admin(int detaySiraId, int degerIndex)
        {
            int duzey = butce.hiyerarsi.Count();
            DegerSurrogate secBirim = butce.butceSecilenBirimler[degerIndex];
            ButceDetaySurrogate detay = butce.butceBoyutlari.Where(p => p.SIRA_ID == detaySiraId).Last();
            var altDetay = getDetayIlk(duzey, detay);
            if (altDetay == null)
                return "HATA";
            var ks = getKirilim(altDetay.KIRILIMDB_ID);
            var boyut = getBoyutSqlWhere(detay);
            return getSql(secBirim, boyut, ks, altDetay.KIRILIM_ID);

        }
        void writef(string str)
        {

        }


    }
}
