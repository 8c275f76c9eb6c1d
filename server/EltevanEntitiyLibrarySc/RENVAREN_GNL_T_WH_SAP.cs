/*
 * Maps warehouse WH_ID to a WERKS and LGORT pair, with its own code and name.
 */
namespace EltevanEntitiyLibrarySc
{
    public class RENVAREN_GNL_T_WH_SAP
    {
        public long ID { get; set; }
        public string CODE { get; set; }
        public string NAME { get; set; }
        public long WH_ID { get; set; }
        public string WERKS { get; set; }
        public string LGORT { get; set; }
    }
}
