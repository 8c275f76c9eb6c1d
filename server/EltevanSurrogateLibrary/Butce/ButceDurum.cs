namespace EltevanSurrogateLibrary.Butce
{
    /// <summary>The state of a budget revision (RENVAREN_BUTCE_REVIZYON.DURUM).</summary>
    public enum ButceDurum
    {
        ACIK,
        KAPALI
    }
}
