namespace EltevanEntitiyLibrarySc
{
    /// <summary>A row of the stored procedure RENVAREN_GET_ORDER_STATUS: an option of the style at a phase, planned and moved on.</summary>
    public class RENVAREN_GET_ORDER_STATUS_Result
    {
        public long OPTION_ID { get; set; }
        public string OPTION_CODE { get; set; }
        public int SAFHA_ID { get; set; }
        public decimal PLAN_QUANTITY { get; set; }
        public decimal DONE_QUANTITY { get; set; }
    }
}
