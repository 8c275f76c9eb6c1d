namespace EltevanEntitiyLibrarySc
{
    /// <summary>
    /// A user account with a code, names, a login name, a PASS string and a required ATTRIBUTE1
    /// number, optionally under a company.
    /// </summary>
    public class USER
    {
        public long ID { get; set; }
        public long? COMPANY_ID { get; set; }
        public string CODE { get; set; }
        public string NAME { get; set; }
        public string USER_NAME { get; set; }
        public string PASS { get; set; }
        public long ATTRIBUTE1 { get; set; }
    }
}
