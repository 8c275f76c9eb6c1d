namespace EltevanSurrogateLibrary.Butce
{
    /// <summary>Which column of a budget revision ErpEntegrasyon fills: DEGER_GD or DEGER_OD.</summary>
    public enum ErpEntegrasyonTip
    {
        GUNCEL_DONEM_GUNCELLE,
        ONCEKI_DONEM_GUNCELLE
    }
}
