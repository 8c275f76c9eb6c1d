using System;
using System.Linq;
using DagitimKütüphaneSc.Classes;
using EltevanEntitiyLibrarySc;

namespace ElroNor.DagitimOlusturma.Asorti
{
    public partial class DagitimMagazalarArasi : DagitimAsortiBase
    {
        public DagitimMagazalarArasi(DagitimEmri de) : base(de)
        {
        }

        /// <summary>
        /// The whole run: loads stock and needs, opens the header, distributes each option by need
        /// (ihtDagitARF for ARF, else ihtDagitVAKma) and, with min/max control, tops up targets below
        /// their minimum; then nets the option and style needs (need report) or pairs the lines again
        /// for fewer shipments, saves, and adds the single assortments.
        /// </summary>
        public int olustur()
        {
            ts1 = DateTime.Now;
            stokVeIhtiyaclariYukle();
            insertBaslik = new DST_MASTER { DST_METHOD = (int)de.dy, REC_DATE = DateTime.Now };
            dpe.DST_MASTER.Add(insertBaslik);
            dpe.SaveChanges();
            mn.MASTER_ID = insertBaslik.ID;
            ts2 = DateTime.Now;
            if (de.minmaxKontrol)
                minmaxKontrol();
            foreach (var option in hedefler.GroupBy(h => h.material.OPTION_ID ?? 0))
            {
                var k = kaynaklar.Where(x => (x.material.OPTION_ID ?? 0) == option.Key).ToArray();
                if (prj == "ARF")
                    ihtDagitARF(k, option.ToArray(), option.Key, 0);
                else
                    ihtDagitVAKma(k, option.ToArray(), option.Key, 0);
                if (de.minmaxKontrol)
                    minDagit(k, option.ToArray(), option.Key);
            }
            ts3 = DateTime.Now;
            if (de.ihtiyacHesapla)
                insertDetay = Style_REQ_EXC_GUNCELLE_kh(insertDetay);
            else
                insertDetay = Optimum(insertDetay.ToArray()).ToList();
            ts4 = DateTime.Now;
            int id = kaydet();
            tekAsortileriEkle();
            return id;
        }
    }
}
