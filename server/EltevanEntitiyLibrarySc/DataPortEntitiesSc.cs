using System.Data.Entity;

namespace EltevanEntitiyLibrarySc
{
    /// <summary>
    /// The master-data and supply-chain database (dpeSc).
    /// </summary>
    public class DataPortEntitiesSc : DbContext
    {
        public DataPortEntitiesSc() : base("name=DataPortEntitiesSc")
        {
        }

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
    }
}
