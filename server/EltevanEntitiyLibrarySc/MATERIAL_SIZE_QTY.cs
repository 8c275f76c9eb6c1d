/*
 * MIN_QTY, MAX_QTY, OPT_QTY and ORDER_VAL for one company, season and size under three enumeration
 * master/value pairs.
 */
namespace EltevanEntitiyLibrarySc
{
    public class MATERIAL_SIZE_QTY
    {
        public long ID { get; set; }
        public string CODE { get; set; }
        public string NAME { get; set; }
        public long COMPANY_ID { get; set; }
        public long SEASON_ID { get; set; }
        public long SIZE_ID { get; set; }
        /// <summary>
        /// All fields are non-nullable, so every row must carry all three enumeration pairs and all
        /// four quantities.
        /// </summary>
        public long ENUM_MASTER1_ID { get; set; }
        public long ENUM_MASTER2_ID { get; set; }
        public long ENUM_MASTER3_ID { get; set; }
        public long ENUM_VALUE1_ID { get; set; }
        public long ENUM_VALUE2_ID { get; set; }
        public long ENUM_VALUE3_ID { get; set; }
        public int MIN_QTY { get; set; }
        public int MAX_QTY { get; set; }
        public int OPT_QTY { get; set; }
        public int ORDER_VAL { get; set; }
    }
}
