/*
 * An initial plan row for a company, season and main group, tied to one material enumeration value
 * and one account enumeration value.
 */
namespace EltevanEntitiyLibrarySc
{
    public class INITIAL_DST_PLN
    {
        public long ID { get; set; }
        public string CODE { get; set; }
        public string NAME { get; set; }
        public long COMPANY_ID { get; set; }
        public long SEASON_ID { get; set; }
        public long MAINGROUP_ID { get; set; }
        public long MATERIAL_ENUM_MASTER_ID { get; set; }
        public long ACCOUNT_ENUM_MASTER_ID { get; set; }
        public long MATERIAL_ENUM_VALUE_ID { get; set; }
        public long ACCOUNT_ENUM_VALUE_ID { get; set; }
        /// <summary>
        /// Every field is non-nullable, so a NULL in any mapped column makes EF throw while reading
        /// the row.
        /// </summary>
        public System.DateTime START_DATE { get; set; }
        public System.DateTime END_DATE { get; set; }
        public int MIN_QTY { get; set; }
        public int MAX_QTY { get; set; }
        public int ORDER_QTY { get; set; }
        public int INI_PLN_QTY { get; set; }
    }
}
