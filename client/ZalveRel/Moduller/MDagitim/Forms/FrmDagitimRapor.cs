using System;
using ZalveRel.Moduller.Genel;
using ZalveRel.Moduller.Giris;

namespace ZalveRel.Moduller.MDagitim.Forms
{
    // The window of today's distributions: the lines of the distributions made today (the daily
    // distribution report) in a grid.
    public class FrmDagitimRapor : FrmListe
    {
        public FrmDagitimRapor()
            : base("Bugün Yapılan Dağıtımlar", () => Kullanici.Instance.Servisler.getDagitimClient().getGunlukDagitimRaporu(DateTime.Today).DETAY)
        {
        }
    }
}
