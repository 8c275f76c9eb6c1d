namespace EltevanEntitiyLibrarySc
{
    /// <summary>A row of the stored procedure GET_PLAN_REPORT.</summary>
    public class GET_PLAN_REPORT_Result
    {
        public long SUPPLIER_ID { get; set; }
        public int VERSION_ID { get; set; }
    }
}
