namespace EltevanEntityLibrary
{
    /// <summary>
    /// A row of the current stock view.
    /// </summary>
    public class RENVAREN_STOK_GUNCEL_GC_VIEW
    {
    }
}
