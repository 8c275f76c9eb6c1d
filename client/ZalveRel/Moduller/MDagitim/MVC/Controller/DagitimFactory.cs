using CalmeVel.EltevanServiceReferenceCL;
using ZalveRel.Moduller.MDagitim.Yontem;

namespace ZalveRel.Moduller.MDagitim.MVC.Controller
{
    // The distribution of a type: direct by need with the moving-average method, gathering by
    // performance, and from stock by order.
    public class DagitimFactory
    {
        public AbstractDagitim getDagitim(string prj, DagitimTipi dt)
        {
            switch (dt)
            {
                case DagitimTipi.TOPLAMAP:
                    return new YontemliDagitim(new PerformansaGoreToparlama(), "Performansa Göre Toparlama");
                case DagitimTipi.ENVANTERDEN:
                    return new YontemliDagitim(new SipariseGoreYontem(prj), "Siparişe Göre Dağıtım");
                default:
                    return new YontemliDagitim(new IhtiyacHesabinaGoreMA(), "İhtiyaç Hesabına Göre (MA)");
            }
        }
    }
}
