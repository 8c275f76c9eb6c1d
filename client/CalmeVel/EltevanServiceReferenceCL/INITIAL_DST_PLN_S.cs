/*
 * A plan row for the initial distribution. getInitialDstPln and getProductLife return it, and
 * updateInitialDstPln writes one back. It holds company, season and main group IDs, two enum
 * master and value ID pairs, a START_DATE to END_DATE span, int quantities, and text columns. The
 * IDs, dates and quantities are not nullable, so a value the reply omits stays 0 or
 * DateTime.MinValue instead of null.
 */
using System;
using System.Runtime.Serialization;

namespace CalmeVel.EltevanServiceReferenceCL {
    [DataContract(Name="INITIAL_DST_PLN_S", Namespace="http://schemas.datacontract.org/2004/07/EltevanSurrogateLibrary.Dagitim")]
    public class INITIAL_DST_PLN_S {
        [DataMember] public long ID { get; set; }
        [DataMember] public string CODE { get; set; }
        [DataMember] public string NAME { get; set; }
        [DataMember] public long COMPANY_ID { get; set; }
        [DataMember] public long SEASON_ID { get; set; }
        [DataMember] public long MAINGROUP_ID { get; set; }
        [DataMember] public long MATERIAL_ENUM_MASTER_ID { get; set; }
        [DataMember] public long ACCOUNT_ENUM_MASTER_ID { get; set; }
        [DataMember] public long MATERIAL_ENUM_VALUE_ID { get; set; }
        [DataMember] public long ACCOUNT_ENUM_VALUE_ID { get; set; }
        [DataMember] public DateTime START_DATE { get; set; }
        [DataMember] public DateTime END_DATE { get; set; }
        [DataMember] public int MIN_QTY { get; set; }
        [DataMember] public int MAX_QTY { get; set; }
        [DataMember] public int ORDER_QTY { get; set; }
        [DataMember] public int INI_PLN_QTY { get; set; }
        [DataMember] public int INV_QTY { get; set; }
        [DataMember] public int STR_QTY { get; set; }
        [DataMember] public int NS_INV_QTY { get; set; }
        /// <summary>
        /// The five strings from SEASON on are [DataMember]s like the rest, so they are sent back
        /// with the row on update.
        /// </summary>
        [DataMember] public string SEASON { get; set; }
        [DataMember] public string MONTH_NAME { get; set; }
        [DataMember] public string MAINGROUP { get; set; }
        [DataMember] public string OPTION_NAME { get; set; }
        [DataMember] public string STORE_GROUP { get; set; }
    }
}
