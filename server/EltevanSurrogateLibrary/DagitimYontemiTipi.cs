namespace EltevanSurrogateLibrary
{
    /// <summary>
    /// The distribution method of a distribution order.
    /// </summary>
    public enum DagitimYontemiTipi
    {
        IhtiyacHesabiMA,
        SipariseGore,
        AsortiliRPT,
        SiparisToplama,
        PERFORMANS,
        Sure,
        Guvenlik
    }
}
