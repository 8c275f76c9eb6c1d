namespace EltevanRepositoryLibrary.Repositories
{
    /// <summary>
    /// The service of single transfer lines; SendTransferEmriRfc picks its way by this type's name.
    /// </summary>
    public class TransferDetayService
    {
    }
}
