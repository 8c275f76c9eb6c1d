namespace ZalveRel.Moduller.MButce
{
    // How a budget table takes its figures.
    public enum ButceGirisModu
    {
        DEGER
    }
}
