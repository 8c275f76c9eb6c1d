namespace EltevanEntityLibrary.ApiEntities
{
    /// <summary>
    /// Whether an operation ended without errors.
    /// </summary>
    public enum BasariDurumu
    {
        HataYok,
        Hata
    }
}
