namespace DagitimKütüphaneSc.Enums
{
    /// <summary>
    /// Whether a stored formula belongs to the source (KAYNAK) or the target (HEDEF) side.
    /// </summary>
    public enum DagitimFormulKaynakTipi : short
    {
        KAYNAK,
        HEDEF
    }
}
