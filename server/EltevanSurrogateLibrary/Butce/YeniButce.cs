namespace EltevanSurrogateLibrary.Butce
{
    /// <summary>
    /// The request for a new budget that a budget creator works from.
    /// </summary>
    public class YeniButce
    {
    }
}
