namespace EltevanSurrogateLibrary
{
    /// <summary>
    /// The kind of a distribution order: direct by need, gathering by performance, or from stock.
    /// </summary>
    public enum DagitimTipi
    {
        DIREKT_IHTIYAC,
        TOPLAMAP,
        ENVANTERDEN
    }
}
