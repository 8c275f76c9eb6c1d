namespace ElroNor.sapTransferEmri
{
    /// <summary>
    /// The request of ZVKRD_TRANSFER_EMRI: the operation (e.g. "Create"), the header and the lines.
    /// </summary>
    public class ZVKRD_TRANSFER_EMRI
    {
        public string ISLEM { get; set; }
        public ZVKMM_S001 HEADER { get; set; }
        public ZVKMM_S002[] LINES { get; set; }
    }
}
