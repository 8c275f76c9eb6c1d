/*
 * An Entity Framework 6 DbContext for the dpeSc database. Each DbSet property exposes an entity
 * class for LINQ queries, change tracking and SaveChanges. The methods run stored procedures as
 * raw SQL and copy each result column into the property of the same name on a result class. A
 * context tracks every entity it loads and holds a connection, so dispose it after use, as with
 * any DbContext. The procedure methods return queries that reach the server only when enumerated,
 * and they run again on each enumeration.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.SqlClient;
using ProcedureLibNSc;

namespace EltevanEntitiyLibrarySc
{
    /// <summary>
    /// The master-data and supply-chain database (dpeSc).
    /// </summary>
    public class DataPortEntitiesSc : DbContext
    {
        /// <summary>
        /// With the name= form, EF looks up the DataPortEntitiesSc connection string in the
        /// application configuration. If that string is absent, EF throws rather than falling back
        /// to a database named by convention.
        /// </summary>
        public DataPortEntitiesSc() : base("name=DataPortEntitiesSc")
        {
        }

        /// <summary>
        /// Each set is virtual, so a test double can override it. The ID property of each entity
        /// class serves as its key under EF's Id naming convention.
        /// </summary>
        public virtual DbSet<STORE> STORE { get; set; }
        public virtual DbSet<ENUM_MASTER> ENUM_MASTER { get; set; }
        public virtual DbSet<ENUM_DETAIL> ENUM_DETAIL { get; set; }
        public virtual DbSet<GENERAL_SETTINGS> GENERAL_SETTINGS { get; set; }
        public virtual DbSet<USER> USER { get; set; }
        public virtual DbSet<RENVAREN_GNL_T_WH_SAP> RENVAREN_GNL_T_WH_SAP { get; set; }
        public virtual DbSet<Languages> Languages { get; set; }
        public virtual DbSet<Translations> Translations { get; set; }
        public virtual DbSet<QC_TESTINFO_MASTER> QC_TESTINFO_MASTER { get; set; }
        public virtual DbSet<QC_TESTINFO_DETAIL> QC_TESTINFO_DETAIL { get; set; }
        public virtual DbSet<QC_INLINE_MASTER> QC_INLINE_MASTER { get; set; }
        public virtual DbSet<QC_INLINE_DETAIL> QC_INLINE_DETAIL { get; set; }
        public virtual DbSet<QC_PREFERENCE> QC_PREFERENCE { get; set; }
        public virtual DbSet<COMPANY> COMPANY { get; set; }
        public virtual DbSet<YTK_MENU> YTK_MENU { get; set; }
        public virtual DbSet<YTK_CROSS_MENU> YTK_CROSS_MENU { get; set; }
        public virtual DbSet<YTK_CROSS_COMPANY> YTK_CROSS_COMPANY { get; set; }
        public virtual DbSet<MATERIAL_PRODUCT> MATERIAL_PRODUCT { get; set; }
        public virtual DbSet<MATERIAL_OPTION> MATERIAL_OPTION { get; set; }
        public virtual DbSet<MATERIAL_COLOR> MATERIAL_COLOR { get; set; }
        public virtual DbSet<MATERIAL_SIZE> MATERIAL_SIZE { get; set; }
        public virtual DbSet<MATERIAL_STYLE> MATERIAL_STYLE { get; set; }
        public virtual DbSet<SEASON> SEASON { get; set; }
        public virtual DbSet<STRMTR_COM> STRMTR_COM { get; set; }
        public virtual DbSet<DST_SCHEDULE> DST_SCHEDULE { get; set; }
        public virtual DbSet<DST_SABLON> DST_SABLON { get; set; }
        public virtual DbSet<STORE_CPC_PLAN> STORE_CPC_PLAN { get; set; }
        public virtual DbSet<MAIN_SIZE> MAIN_SIZE { get; set; }
        public virtual DbSet<SOURCE_MIN> SOURCE_MIN { get; set; }
        public virtual DbSet<DST_DETAIL> DST_DETAIL { get; set; }
        public virtual DbSet<WAREHOUSE> WAREHOUSE { get; set; }
        public virtual DbSet<STORE_WH_LOCATION> STORE_WH_LOCATION { get; set; }
        public virtual DbSet<RENVAREN_SUBE_TANIMLAYICI> RENVAREN_SUBE_TANIMLAYICI { get; set; }
        public virtual DbSet<SEASON_SALES> SEASON_SALES { get; set; }

        // The stored procedures behind the capacity plan screens (SQL Server).
        public virtual IEnumerable<INITIAL_STORE_CPC_PLN_Result> INITIAL_STORE_CPC_PLN(long? sTORE_ID) =>
            Database.SqlQuery<INITIAL_STORE_CPC_PLN_Result>("exec INITIAL_STORE_CPC_PLN @STORE_ID", new SqlParameter("STORE_ID", (object)sTORE_ID ?? System.DBNull.Value));

        /// <summary>
        /// Takes no arguments. As with the other procedure methods, nothing is sent to the server
        /// until the result is enumerated, for example by ToList.
        /// </summary>
        public virtual IEnumerable<INITIAL_CPC_PLN_Result> INITIAL_CPC_PLN() =>
            Database.SqlQuery<INITIAL_CPC_PLN_Result>("exec INITIAL_CPC_PLN");
        public virtual DbSet<SUPPLIER> SUPPLIER { get; set; }
        public virtual DbSet<SUPPLIER_BUFFER_TIME> SUPPLIER_BUFFER_TIME { get; set; }
        public virtual DbSet<SALES_CHANNEL> SALES_CHANNEL { get; set; }
        public virtual DbSet<MATERIAL_ASORTI_MASTER> MATERIAL_ASORTI_MASTER { get; set; }
        public virtual DbSet<MATERIAL_ASORTI_DETAIL> MATERIAL_ASORTI_DETAIL { get; set; }
        public virtual DbSet<CALENDAR> CALENDAR { get; set; }
        public virtual DbSet<CONSUMPTION_MASTER> CONSUMPTION_MASTER { get; set; }
        public virtual DbSet<CONSUMPTION_DETAIL> CONSUMPTION_DETAIL { get; set; }
        public virtual DbSet<PLN_PLAN> PLN_PLAN { get; set; }
        public virtual DbSet<RENVAREN_BUTCE_DETAY_BIRIM> RENVAREN_BUTCE_DETAY_BIRIM { get; set; }
        public virtual DbSet<SAFETYSTOCK_RULES> SAFETYSTOCK_RULES { get; set; }
        public virtual DbSet<INITIAL_DST_PLN> INITIAL_DST_PLN { get; set; }

        // The stored procedures the model imports as functions; SQLite has none, so a call fails at EXEC.
        public virtual IEnumerable<RENVAREN_GET_MOVEMENT_POS_Result> RENVAREN_GET_MOVEMENT_POS(int sEZON_ID, int tEDARIKCI_ID, string oPTION_NAME) =>
            Database.SqlQuery<RENVAREN_GET_MOVEMENT_POS_Result>("EXEC RENVAREN_GET_MOVEMENT_POS {0}, {1}, {2}", sEZON_ID, tEDARIKCI_ID, oPTION_NAME);
        /// <summary>
        /// The {0}, {1}, {2} placeholders become database parameters in argument order; they are
        /// not string formatting. The order must therefore match the procedure's parameter list.
        /// Here it is season, option, supplier, but in the next method it is season, supplier,
        /// style.
        /// </summary>
        public virtual IEnumerable<RENVAREN_GET_OPTION_PATH_Result> RENVAREN_GET_OPTION_PATH(int sEZON_ID, int oPTION_ID, int tEDARIKCI_ID) =>
            Database.SqlQuery<RENVAREN_GET_OPTION_PATH_Result>("EXEC RENVAREN_GET_OPTION_PATH {0}, {1}, {2}", sEZON_ID, oPTION_ID, tEDARIKCI_ID);
        /// <summary>
        /// Rows come back as RENVAREN_GET_ORDER_STATUS_Result objects that the context does not
        /// track, so editing them and calling SaveChanges writes nothing.
        /// </summary>
        public virtual IEnumerable<RENVAREN_GET_ORDER_STATUS_Result> RENVAREN_GET_ORDER_STATUS(int sEZON_ID, int tEDARIKCI_ID, int sTYLE_ID) =>
            Database.SqlQuery<RENVAREN_GET_ORDER_STATUS_Result>("EXEC RENVAREN_GET_ORDER_STATUS {0}, {1}, {2}", sEZON_ID, tEDARIKCI_ID, sTYLE_ID);
        /// <summary>
        /// Takes only the season; each returned row carries a supplier ID and a version ID.
        /// </summary>
        public virtual IEnumerable<GET_PLAN_REPORT_Result> GET_PLAN_REPORT(int sEZON_ID) =>
            Database.SqlQuery<GET_PLAN_REPORT_Result>("EXEC GET_PLAN_REPORT {0}", sEZON_ID);
    }
}
