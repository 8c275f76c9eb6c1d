using EltevanEntitiyLibrarySc;

namespace EltevanSurrogateLibrary.Genel
{
    /// <summary>
    /// An enum master as the client lists it; the client reads it as its ENUM_MASTER.
    /// </summary>
    public class ENUM_MASTER_S : ENUM_MASTER
    {
    }
}
