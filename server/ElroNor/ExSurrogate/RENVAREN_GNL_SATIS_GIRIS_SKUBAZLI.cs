
/*
 * Declares data shapes: an empty class, a subclass of an entity view adding four integer quantity
 * properties, an empty subclass of that, and a record of SKU, branch and depot quantities.
 */
namespace ElroNor.ExSurrogate
{
    class RENVAREN_GNL_SATIS_GIRIS_SKUBAZLI
    {
    }

    public class RENVAREN_STOK_GUNCEL_GC_VIEW_S: EltevanEntityLibrary.RENVAREN_STOK_GUNCEL_GC_VIEW
    {
        public int TOP_BY_NET_MIKTAR { get; set; }
        public int TOP_BY_GIRIS_MIKTAR { get; set; }
        public int TOP_BY_ENV_MIKTAR { get; set; }
        public int NET_ENVANTER { get; set; }
    }

    /// <summary>
    /// Inherits the view's members plus the four added properties, adding none.
    /// </summary>
    public class RENVAREN_DGT_DETAY_GC_S: RENVAREN_STOK_GUNCEL_GC_VIEW_S
    {

    }

    public class RSQL_DEPOMIKTAR
    {
        public long SKU_ID { get; set; }
        public int SUBE_ID { get; set; }
        public int DEPO_ID { get; set; }
        public int NET_MIKTAR { get; set; }
        public double SATIS_ORANI { get;  set; }
    }
}
