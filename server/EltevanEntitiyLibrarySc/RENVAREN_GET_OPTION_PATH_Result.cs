namespace EltevanEntitiyLibrarySc
{
    /// <summary>A row of the stored procedure RENVAREN_GET_OPTION_PATH.</summary>
    public class RENVAREN_GET_OPTION_PATH_Result
    {
    }
}
