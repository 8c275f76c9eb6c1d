using ZalveRel.Moduller.Genel;
using ZalveRel.Moduller.Giris;

namespace ZalveRel.Moduller.MDagitim.Forms
{
    // The window of the distribution's orders: the company's orders (those "Sipariş Aktar" writes) in a
    // grid.
    public class FrmDagitimSiparis : FrmListe
    {
        public FrmDagitimSiparis()
            : base("Dağıtım Siparişleri", () => Kullanici.Instance.Servisler.getDagitimClient().getOrderList(Kullanici.Instance.companyid))
        {
        }
    }
}
