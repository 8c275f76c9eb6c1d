using System.Collections.Generic;
using System.Linq;
using CalmeVel.EltevanServiceReferenceCL;
using ZalveRel.Moduller.Giris;

namespace ZalveRel.PeraPivot.Temp
{
    // The definitions (id and code) of each table link, read once from the distribution service
    // (getTanimList over the link's table) and kept for the screens' lists and captions.
    public class TableLinkTanimCaches
    {
        public static TableLinkTanimCaches Instance { get; } = new TableLinkTanimCaches();

        private readonly Dictionary<int, TableLink> linkler = new Dictionary<int, TableLink>();
        private readonly Dictionary<int, List<KeyValuePair<long, string>>> tanimlar = new Dictionary<int, List<KeyValuePair<long, string>>>();

        /// <summary>
        /// Makes the link known (its definitions are read when first asked for).
        /// </summary>
        public void add(TableLink tl)
        {
            linkler[tl.ID] = tl;
        }

        /// <summary>
        /// Reads the definitions of these links now.
        /// </summary>
        public void tanimIdyeGoreCache(int[] tanimIds)
        {
            foreach (int id in tanimIds)
                getTanimList(id);
        }

        /// <summary>
        /// The link's definitions as id and code; empty for a link with no table.
        /// </summary>
        public List<KeyValuePair<long, string>> getTanimList(int tanimId)
        {
            if (!tanimlar.ContainsKey(tanimId))
            {
                TableLink tl = linkler.ContainsKey(tanimId) ? linkler[tanimId] : TableLinksLocal.Instance.Links.FirstOrDefault(p => p.ID == tanimId);
                tanimlar[tanimId] = tl?.TABLE_NAME == null ? new List<KeyValuePair<long, string>>()
                    : Kullanici.Instance.Servisler.getDagitimClient().getTanimList(tl.TABLE_NAME)
                        .Select(p => new KeyValuePair<long, string>(p.ID1 ?? 0, p.STRVAL1)).ToList();
            }
            return tanimlar[tanimId];
        }

        /// <summary>
        /// The code of the definition with this id in the link; the id itself when it has none.
        /// </summary>
        public string getTanim2(int tanimId, long? id)
        {
            if (id == null) return "";
            var tanim = getTanimList(tanimId).Where(p => p.Key == id).Select(p => p.Value).FirstOrDefault();
            return tanim ?? id.ToString();
        }
    }
}
