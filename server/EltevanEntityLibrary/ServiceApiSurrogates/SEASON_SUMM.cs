/*
 * Carries one summary row through SeasonConnection.GetSummaryProduct. That method keeps rows by
 * SOURCE_INV or TARGET_INV, fills SEASON and SALES from the database, and may sort the rows by any
 * property whose name an OrderList gives.
 */
using System;
using System.Collections.Generic;
using EltevanEntitiyLibrarySc;

namespace EltevanEntityLibrary.ServiceApiSurrogates
{
    /// <summary>
    /// A product of a season summary on one side of a transfer (Type 2: source, 3: target) with its stock,
    /// its season and sales, and the coverage figures worked out for the transfer grid.
    /// </summary>
    public class SEASON_SUMM
    {
        public long PRODUCT_ID { get; set; }
        public string PRODUCT_CODE { get; set; }
        public long SEASON_ID { get; set; }
        /// <summary>
        /// Type 2 uses SOURCE_WH_ID when sales are loaded; any other value uses TARGET_WH_ID.
        /// </summary>
        public int Type { get; set; }
        public int SOURCE_WH_ID { get; set; }
        public int TARGET_WH_ID { get; set; }
        /// <summary>
        /// Compared as text with ENUM_DETAIL.VALUE_CODE, with a null read as "0".
        /// </summary>
        public int? SOURCE_INV { get; set; }
        public int? TARGET_INV { get; set; }
        public int? CURRENT_INV { get; set; }
        public int ON_WAY_INV { get; set; }
        public int INVENTORY_REQ { get; set; }
        public int DAY_COUNT { get; set; }
        /// <summary>
        /// Set to a new empty SEASON when SEASON_ID matches no row, so it is not null after
        /// loading.
        /// </summary>
        public SEASON SEASON { get; set; }
        /// <summary>
        /// Holds all SEASON_SALES rows of PRODUCT_ID at the warehouse that Type picks.
        /// </summary>
        public List<SEASON_SALES> SALES { get; set; }
        public string ActiveWhSapCode { get; set; }
        public DateTime AyrimSalesDataBeginDate { get; set; }
        public DateTime AyrimSalesDataEndDate { get; set; }
        public DateTime LocalAyrimSalesDataBeginDate { get; set; }
        public DateTime LocalAyrimSalesDataEndDate { get; set; }
        public double RafOmruHesaplamaKatsayisi { get; set; }
        public int SalesWeeksDay { get; set; }
        public int SalesWeeksDayLY { get; set; }
        public int AverageSales { get; set; }
        public int AverageSalesLastYear { get; set; }
        public int SalesProfileHitPointLY { get; set; }
        public int PanicAsicianPoint { get; set; }
        public int TotalPanicAsicianPointLy { get; set; }
        public int PanicAsicianPointLy { get; set; }
        public int PanicAsicianPointLyOnWay { get; set; }
        public decimal PanicAsicianGeneralLiveData { get; set; }
        public int PanicAsicianInvGeneralLiveData { get; set; }
        public int PanicAsicianOnWayGeneralLiveData { get; set; }
        public int PeriodInv { get; set; }
    }
}
