namespace EltevanEntitiyLibrarySc
{
    /// <summary>How a budget's prior-period dates are found: the same dates a year back, or the TARIH table's LFL_TARIH.</summary>
    public enum OD_HESAPLAMA_TIPI_ENUM
    {
        GEÇEN_YIL,
        LFL
    }
}
