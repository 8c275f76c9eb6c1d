namespace EltevanEntitiyLibrarySc
{
    /// <summary>A row of the stored procedure RENVAREN_GET_ORDER_STATUS.</summary>
    public class RENVAREN_GET_ORDER_STATUS_Result
    {
    }
}
