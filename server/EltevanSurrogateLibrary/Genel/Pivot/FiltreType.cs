namespace EltevanSurrogateLibrary.Genel.Pivot
{
    /// <summary>
    /// What a filter does: ISITLAMA, ISLEM and KISITLAMA are stored with a distribution; HHKISITLAMA is not.
    /// </summary>
    public enum FiltreType
    {
        ISITLAMA,
        ISLEM,
        KISITLAMA,
        HHKISITLAMA,
        COMPARE_IN,
        LIMIT_DECIMAL,
        Tanim,
        Formul,
        LISTE,
        LIMIT
    }
}
