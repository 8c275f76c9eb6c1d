using System.Linq;
using EltevanEntityLibrary;
using EltevanSurrogateLibrary.Butce;

namespace SolnoLia.Siralama
{
    /// <summary>
    /// Sets the user order (KUL_SIRA_ID) of a budget's rows.
    /// </summary>
    public class ButceSirala
    {
        /// <summary>
        /// Numbers the rows under each parent from 1, largest first by their total of one value
        /// (birimDbId) over all periods of a revision.
        /// </summary>
        public void tutaraGoreSira(int butceno, int revizyonNo, int birimDbId)
        {
            using (var dpe = new DataportEntities())
            {
                var tutarlar = dpe.RENVAREN_BUTCE_DETAY_BIRIM.Where(p => p.BASLIK_ID == butceno && p.REVIZYON_ID == revizyonNo && p.DEGERLER_ID == birimDbId)
                    .GroupBy(p => p.DETAY_SIRA_ID).ToDictionary(g => g.Key, g => g.Sum(p => p.DEGER));
                var boyutlar = dpe.Database.SqlQuery<ButceDetaySurrogate>("select * from [bdgo].RENVAREN_BUTCE_DETAY where BASLIK_ID = {0}", butceno).ToArray();
                foreach (var kardesler in boyutlar.GroupBy(p => p.KIRILIM_ID))
                {
                    int sira = 0;
                    foreach (var b in kardesler.OrderByDescending(p => tutarlar.TryGetValue(p.SIRA_ID, out double t) ? t : 0))
                        dpe.Database.ExecuteSqlCommand("update [bdgo].RENVAREN_BUTCE_DETAY set KUL_SIRA_ID = {0} where BASLIK_ID = {1} and SIRA_ID = {2}", ++sira, butceno, b.SIRA_ID);
                }
            }
        }
    }
}
