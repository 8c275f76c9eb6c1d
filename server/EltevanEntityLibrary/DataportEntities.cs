/*
 * Exposes one DbSet per table over the connection string named DataportEntities. Reads and changes
 * on all sets go through the same context and are written together by its SaveChanges.
 */
using System.Data.Entity;
using EltevanEntitiyLibrarySc;

namespace EltevanEntityLibrary
{
    /// <summary>
    /// The distribution and budget database (dpe).
    /// </summary>
    public class DataportEntities : DbContext
    {
        /// <summary>
        /// With name=, EF looks the string up in the config file and throws if it is missing,
        /// instead of using the text as a database name.
        /// </summary>
        public DataportEntities() : base("name=DataportEntities")
        {
        }

        /// <summary>
        /// The sets are virtual, so a derived context or a test double can replace them.
        /// </summary>
        public virtual DbSet<DST_MASTER> DST_MASTER { get; set; }
        public virtual DbSet<DST_DETAIL> DST_DETAIL { get; set; }
        public virtual DbSet<DST_FILTERS> DST_FILTERS { get; set; }
        public virtual DbSet<PARCEL_LIMIT> PARCEL_LIMIT { get; set; }
        public virtual DbSet<MINMAX_LIMIT> MINMAX_LIMIT { get; set; }
        public virtual DbSet<MATERIAL_PRODUCT> MATERIAL_PRODUCT { get; set; }
        public virtual DbSet<INVENTORY> INVENTORY { get; set; }
        public virtual DbSet<STORE_SALES> STORE_SALES { get; set; }
        public virtual DbSet<PRODUCT_LIFE> PRODUCT_LIFE { get; set; }
        public virtual DbSet<SALES_FACTOR> SALES_FACTOR { get; set; }
        public virtual DbSet<SHIPMENT_PLAN> SHIPMENT_PLAN { get; set; }
        /// <summary>
        /// Several RENVAREN_BUTCE_* entity types here also appear as arrays in Butce.
        /// </summary>
        public virtual DbSet<RENVAREN_BUTCE_BASLIK> RENVAREN_BUTCE_BASLIK { get; set; }
        public virtual DbSet<RENVAREN_BUTCE_REVIZYON> RENVAREN_BUTCE_REVIZYON { get; set; }
        public virtual DbSet<RENVAREN_BUTCE_DETAY_DONEM> RENVAREN_BUTCE_DETAY_DONEM { get; set; }
        public virtual DbSet<RENVAREN_BUTCE_DETAY_BIRIM> RENVAREN_BUTCE_DETAY_BIRIM { get; set; }
        public virtual DbSet<RENVAREN_BUTCE_LINK_BASLIK> RENVAREN_BUTCE_LINK_BASLIK { get; set; }
        public virtual DbSet<RENVAREN_BUTCE_SECILEN_DEGER> RENVAREN_BUTCE_SECILEN_DEGER { get; set; }
        public virtual DbSet<WMS_STOCK> WMS_STOCK { get; set; }
    }
}
