/*
 * Reads and writes a budget's headers, detail rows and per-unit figures for a service endpoint.
 * Header lists are built by joining headers with their revisions, companies and users. Detail
 * order numbers and unit figures are each written inside one database transaction. Any error rolls
 * the transaction back and is rethrown as a FaultException carrying only the message. Once unit
 * figures are committed, every budget linked to the saved budget and revision has its
 * current-period values recomputed.
 */
using EltevanSurrogateLibrary.Butce;
using ControllerLib.Base;
using System;
using System.Linq;
using EltevanEntitiyLibrarySc;
using System.ServiceModel;
using SolnoLia.Siralama;

namespace CydeMex
{
    public partial class ButceOperasyonlari : BaseDbControllerWithUser
    {
        public ButceBaslikSorugate[] getButceBaslikListesi()
        {
            // Each table is loaded whole into memory before joining. The joins are inner joins, so
            // a header lacking a revision, a matching company or a matching user is left out. At
            // this stage there is one row per revision.
            var revizyonSatirlari = (from b in UOW.getRepository<RENVAREN_BUTCE_BASLIK>().getAll().ToList()
                         join r in UOW.getRepository<RENVAREN_BUTCE_REVIZYON>().getAll().ToList().OrderBy(x => x.REVIZYON_ID)
                         on b.ID equals r.BASLIK_ID
                         join c in UOWSc.getRepository<COMPANY>().getAll().ToList()
                         on b.SIRKET_NO equals (int?)c.ID
                         join u in UOWSc.getRepository<USER>().getAll().ToList()
                         on b.USER_ID equals (int?)u.ID
                         select new ButceBaslikSorugate()
                         {
                             // A header with no user would already have been dropped by the user
                             // join, so the fallback to 0 is not reached in this query.
                             ID = b.ID,

                             BAS_TAR = b.BAS_TAR,
                             BIT_TAR = b.BIT_TAR,
                             ADI = b.ADI,
                             SIRKET_ADI = c.NAME,
                             USER_ID = b.USER_ID ?? 0,
                             USER_NAME = u.NAME,
                             EKLEME_TARIHI = b.EKLEME_TARIHI,
                             BUTCE_DURUM = (ButceDurum)r.DURUM,
                         })
            .OrderByDescending(x=>x.ID);



            // Collapses the per-revision rows back to one row per header. Header fields are the
            // same in every row of a group, so the first row is taken; the status is the last
            // row's, which is the latest revision's since the revisions are joined in order.
            var basliklar = from baslik in revizyonSatirlari
                       group baslik by baslik.ID into baslikSatirlari
                       select
            new ButceBaslikSorugate()
            {
                // Groups come from existing rows, so no group is empty and ElementAt(0) always
                // finds a row.
                ID = baslikSatirlari.ElementAt(0).ID,
                BAS_TAR = baslikSatirlari.ElementAt(0).BAS_TAR,
                BIT_TAR = baslikSatirlari.ElementAt(0).BIT_TAR,
                ADI = baslikSatirlari.ElementAt(0).ADI,
                USER_ID = baslikSatirlari.ElementAt(0).USER_ID,
                SIRKET_ADI = baslikSatirlari.ElementAt(0).SIRKET_ADI,
                USER_NAME = baslikSatirlari.ElementAt(0).BIT_TAR.Year.ToString() + " - " + baslikSatirlari.ElementAt(0).USER_NAME,
                EKLEME_TARIHI = baslikSatirlari.ElementAt(0).EKLEME_TARIHI,
                BUTCE_DURUM = baslikSatirlari.OrderBy(x => x.ID).LastOrDefault().BUTCE_DURUM,
            };

            

            // The query chain is deferred and runs only here.
            return basliklar.ToArray();


        }

        public ButceBaslikRevizyonSurrogate[] getButceBaslikveRevizyonListesi()
        {

            // This returns one row per header and revision pair, newest header ID first. A header
            // with no revisions does not appear.
            return (from p in dpe.RENVAREN_BUTCE_BASLIK
                    join r in dpe.RENVAREN_BUTCE_REVIZYON
                    on p.ID equals r.BASLIK_ID
                    select new { p, r }).OrderByDescending(x => x.p.ID).Select(
                    x => new ButceBaslikRevizyonSurrogate()
                    {
                        ID = x.p.ID,
                        ADI = x.p.ADI,
                        REVIZYON_ID = x.r.REVIZYON_ID,
                        ACIKLAMA = x.r.ACIKLAMA

                    })
                    .ToArray();
        }

       

        public void updateButceDetayKulSiraNo(ButceDetaySurrogate[] boyutlar)
        {
            // There is one parameterized statement per element, with values bound in the order
            // {0}, {1}, {2}.
            string sql = "";
            var transaction = dpe.Database.BeginTransaction();
            try
            {
                // A detail row is found by its budget and its SIRA_ID. An element that matches no
                // row updates nothing and raises no error.
                foreach (ButceDetaySurrogate boyut in boyutlar)
                {
                     sql = "update [bdgo].RENVAREN_BUTCE_DETAY set KUL_SIRA_ID={0} WHERE  BASLIK_ID={1} and SIRA_ID={2};";
                     dpe.Database.ExecuteSqlCommand(sql, boyut.KUL_SIRA_ID, boyut.BASLIK_ID, boyut.SIRA_ID);

                }
                dpe.SaveChanges();
                transaction.Commit();
            }
            catch (Exception e)
            {
                // Statements that already ran inside the loop are undone together, so either all
                // order numbers change or none do.
                transaction.Rollback();
                throw new FaultException(e.Message);
            }
           
           
        }
        /// <summary>
        /// The ordering work is passed to ButceSirala with the budget, revision and unit IDs.
        /// </summary>
        public void updateButceDetayKulSiraNo(int butceno,int revizyonNo,int birimDbId)
        {
            ButceSirala bsira = new ButceSirala();
            bsira.tutaraGoreSira(butceno, revizyonNo, birimDbId);
        }

        public void updateButceBirimler(ButceDetayBirimSurrogate[] butceDetayBirimSurrogate)
        {
           
            DateTime basla = DateTime.Now;
            // An empty array returns at once, with no transaction and no link refresh.
            if(butceDetayBirimSurrogate.Count()==0)
                return;
            Console.WriteLine(DateTime.Now.ToString()+ " > RENVAREN_BUTCE_DETAY_BIRIM update bilgiler dbye gönderiliyor");
            var transaction = dpe.Database.BeginTransaction();
            try
            {
                int count = butceDetayBirimSurrogate.Count();
                int sayac = 0;
                foreach (ButceDetayBirimSurrogate b in butceDetayBirimSurrogate)
                {
                    // Each element is a separate lookup by ID. If an ID is missing, the assignment
                    // fails, and the catch rolls back every change made so far.
                    var birim = dpe.RENVAREN_BUTCE_DETAY_BIRIM.Where(c => c.ID == b.ID).FirstOrDefault();
                    birim.DEGER = b.DEGER;
                    birim.KUL_NOTU = b.KUL_NOTU;
                    birim.RENK_ID = b.RENK_ID;  
                    sayac++;
                    Console.WriteLine(DateTime.Now.ToString() + " :" + sayac.ToString() + "/" + count.ToString());
                }

                // All edited rows are written by this single SaveChanges and then committed
                // together.
                dpe.SaveChanges();
                Console.WriteLine(DateTime.Now.ToString() + " > RENVAREN_BUTCE_DETAY_BIRIM update bilgiler dbye Commit ediliyor");
                transaction.Commit();
                Console.WriteLine(DateTime.Now.ToString() + " > RENVAREN_BUTCE_DETAY_BIRIM update bilgiler dbye Commit edildi");

                TimeSpan bitmesuresi = DateTime.Now - basla;
                Console.WriteLine(bitmesuresi.TotalSeconds.ToString() + " > TOPLAM SANIYE");
            }
            catch (Exception e)
            {
                transaction.Rollback();
                throw new FaultException("Kayıt sırasında bir hata olustu:"+e.Message);
            }


            // The saved row of the array's last element decides which budget and revision count as
            // changed.
            long sonid = butceDetayBirimSurrogate.Last().ID;
            var birimSon = dpe.RENVAREN_BUTCE_DETAY_BIRIM.Where(p => p.ID == sonid).FirstOrDefault();


            // Link rows whose LINK_ fields point at that budget and revision name the budgets that
            // depend on it.
            var Linklistesi= dpe.RENVAREN_BUTCE_LINK_BASLIK.Where(p => p.LINK_BASLIK_ID == birimSon.BASLIK_ID && p.LINK_REVIZYON_ID == birimSon.REVIZYON_ID).ToArray();
            foreach (RENVAREN_BUTCE_LINK_BASLIK link in Linklistesi)
            {
                // Each refresh runs after the commit and outside the transaction. A failure here
                // stops the remaining refreshes but does not undo the saved figures.
                linkRefresh(link.BASLIK_ID, link.REVIZYON_ID);
                Console.WriteLine("auto refresh yapıldı BN:" + link.BASLIK_ID.ToString() + " rn:" + link.REVIZYON_ID.ToString());
            }


        }



    }
}
