/*
 * A warehouse with a name, location, WERKS and LGORT codes, and an INFO1 text.
 */
namespace EltevanEntitiyLibrarySc
{
    public class WAREHOUSE
    {
        public long ID { get; set; }
        public long? WH_LOCATION_ID { get; set; }
        public string NAME { get; set; }
        public string WERKS { get; set; }
        public string LGORT { get; set; }
        public string INFO1 { get; set; }
    }
}
