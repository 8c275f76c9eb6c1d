namespace ElroNor.sapTransferEmri
{
    /// <summary>
    /// The answer of ZVKRD_TRANSFER_EMRI: message type (S success, E error), document number, message.
    /// </summary>
    public class ZVKRD_TRANSFER_EMRIResponse
    {
        public string EV_TIP { get; set; }
        public string EV_BELGE_NO { get; set; }
        public string EV_MESAJ { get; set; }
    }
}
