namespace EltevanEntitiyLibrarySc
{
    /// <summary>A row of the stored procedure RENVAREN_GET_OPTION_PATH: a phase of the option in a plan version, its first week and quantity.</summary>
    public class RENVAREN_GET_OPTION_PATH_Result
    {
        public int SAFHA_ID { get; set; }
        public int VERSION_ID { get; set; }
        public int YEAR { get; set; }
        public int WEEK { get; set; }
        public decimal MIKTAR { get; set; }
    }
}
