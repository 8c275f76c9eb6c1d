namespace ProcedureLibNSc
{
    /// <summary>
    /// A row of the stored procedure INITIAL_STORE_CPC_PLN: a store's capacity plan cell (brand, product
    /// type, gender, merchandise week) with its names and capacity limit.
    /// </summary>
    public class INITIAL_STORE_CPC_PLN_Result
    {
        public long STORE_ID { get; set; }
        public string STORE_NAME { get; set; }
        public long? BRAND_ID { get; set; }
        public string BRAND { get; set; }
        public long? PRODUCTTYPE_ID { get; set; }
        public string PRODUCTTYPE { get; set; }
        public long? GENDER_ID { get; set; }
        public string GENDER { get; set; }
        public int? MERCH_YEAR { get; set; }
        public int? MERCH_MONTH { get; set; }
        public string MERCH_MONTH_NAME { get; set; }
        public int? MERCH_WEEK { get; set; }
        public int? CPC_LIMIT { get; set; }
    }
}
