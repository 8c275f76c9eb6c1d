using ZalveRel.Moduller.Genel;
using ZalveRel.Moduller.Giris;

namespace ZalveRel.Moduller.MSimulasyon.Forms
{
    // The options' capacity window: each store's product and option capacity (the store physical
    // capacities) in a grid.
    public class OptionDashboard : FrmListe
    {
        public OptionDashboard()
            : base("Kapasite", () => Kullanici.Instance.Servisler.getDagitimClient().getStrPhysicalCpc())
        {
        }
    }
}
