using ElroNor.sapTransferEmri;

namespace EltevanRepositoryLibrary.Repositories
{
    /// <summary>
    /// Makes the SAP structures of a distribution.
    /// </summary>
    public class DagitimEntity
    {
        public ZVKMM_S001 DST_SAP_TRANSFEREMRI() => new ZVKMM_S001();
    }
}
