/*
 * Filled by DataPortEntitiesSc.RENVAREN_GET_MOVEMENT_POS, which matches result columns to these
 * properties by name.
 */
namespace EltevanEntitiyLibrarySc
{
    /// <summary>A row of the stored procedure RENVAREN_GET_MOVEMENT_POS.</summary>
    public class RENVAREN_GET_MOVEMENT_POS_Result
    {
        public long? Product_Id { get; set; }
        public long? SourcePhaseId { get; set; }
        public long? TargetPhaseId { get; set; }
        public long? PoDetailId { get; set; }
        /// <summary>
        /// The only non-nullable column, so a NULL here makes EF throw while reading the row.
        /// </summary>
        public long SasDetailId { get; set; }
        public long? SalesChannelId { get; set; }
        public long? SupplierChannelId { get; set; }
        public decimal? RemainQuantity { get; set; }
        /// <summary>
        /// PoQuantity is a double while RemainQuantity is a decimal, so combining them needs an
        /// explicit conversion.
        /// </summary>
        public double? PoQuantity { get; set; }
        public string PoType { get; set; }
        public System.DateTime? PoDate { get; set; }
    }
}
