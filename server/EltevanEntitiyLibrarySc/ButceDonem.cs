namespace EltevanEntitiyLibrarySc
{
    /// <summary>The length of a budget's periods (RENVAREN_BUTCE_BASLIK.DONEM).</summary>
    public enum ButceDonem
    {
        AYLIK,
        HAFTALIK
    }
}
