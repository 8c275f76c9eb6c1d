namespace ZalveRel.Moduller.MDagitim.MVC.Controller
{
    // The distribution screen as its controller sees it.
    public interface IDagitimView
    {
        /// <summary>
        /// Shows the source and target of the distribution cell in focus (k_depo 0: none).
        /// </summary>
        void dagitimFocusedCellChanged(long k_depo, long h_depo, long sku_id, long asorti_id);
    }
}
