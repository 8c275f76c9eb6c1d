namespace ProcedureLibNSc
{
    /// <summary>
    /// A row of the stored procedure INITIAL_CPC_PLN: a capacity plan cell of every store (brand, product
    /// type, gender, main group, merchandise week) with its names.
    /// </summary>
    public class INITIAL_CPC_PLN_Result
    {
        public long STORE_ID { get; set; }
        public string STORE_CODE { get; set; }
        public string STORE_NAME { get; set; }
        public long? BRAND_ID { get; set; }
        public long? PRODUCTTYPE_ID { get; set; }
        public string PRODUCTTYPE { get; set; }
        public long? GENDER_ID { get; set; }
        public string GENDER { get; set; }
        public long? MAINGROUP_ID { get; set; }
        public string MAINGROUP { get; set; }
        public int? MERCH_YEAR { get; set; }
        public int? MERCH_MONTH { get; set; }
        public string MERCH_MONTH_NAME { get; set; }
        public int? MERCH_WEEK { get; set; }
    }
}
