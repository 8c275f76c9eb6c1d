using System.Collections.Generic;
using System.Linq;
using EltevanEntityLibrary.ApiEntities;
using EltevanEntityLibrary.ServiceApiSurrogates;
using EltevanEntityLibrary.SmartListsEntities;
using EltevanEntitiyLibrarySc;
using EltevanSurrogateLibrary.Dagitim;

namespace EltevanRepositoryLibrary.Repositories
{
    /// <summary>
    /// Season figures of the products on a transfer.
    /// </summary>
    public class SeasonConnection
    {
        private readonly DataPortEntitiesSc db;

        public SeasonConnection(DataPortEntitiesSc db)
        {
            this.db = db;
        }

        /// <summary>
        /// The lines of the distribution ds.MASTER_ID from ds's source to its target warehouse, with
        /// the product codes.
        /// </summary>
        public IEnumerable<DST_DETAIL_S> GetTargetTransferProduct(DST_DETAIL_S ds) =>
            (from d in db.DST_DETAIL
             where d.MASTER_ID == ds.MASTER_ID && d.SOURCE_WH_ID == ds.SOURCE_WH_ID && d.TARGET_WH_ID == ds.TARGET_WH_ID
             join p in db.MATERIAL_PRODUCT on d.PRODUCT_ID equals p.ID
             select new DST_DETAIL_S
             {
                 ID = d.ID, MASTER_ID = d.MASTER_ID, PRODUCT_ID = d.PRODUCT_ID, PRODUCT_CODE = p.CODE, SOURCE_WH_ID = d.SOURCE_WH_ID, TARGET_WH_ID = d.TARGET_WH_ID,
                 SOURCE_STORE_CODE = ds.SOURCE_STORE_CODE, TARGET_STORE_CODE = ds.TARGET_STORE_CODE, QTY = d.QTY, TARGET_REQ = d.REQ_QTY ?? 0, SOURCE_EXC = d.EXC_QTY ?? 0,
                 TARGET_INV = (int?)d.TARGET_INV, SOURCE_INV = (int?)d.SOURCE_INV, TARGET_SALES = (int?)d.TARGET_SALES, SOURCE_SALES = (int?)d.SOURCE_SALES,
                 TARGET_SHELF_LIFE = d.TARGET_SHELF_LIFE, SOURCE_SHELF_LIFE = d.SOURCE_SHELF_LIFE, TARGET_TREND = d.TARGET_TREND, SOURCE_TREND = d.SOURCE_TREND
             }).ToList();

        /// <summary>
        /// The summary rows whose source or target stock is among the chosen values, each with its
        /// season and its sales on its own side (source for Type 2, else target), sorted as asked.
        /// </summary>
        public IEnumerable<SEASON_SUMM> GetSummaryProduct(IEnumerable<SEASON_SUMM> ozet, List<ENUM_DETAIL> secilenEnvanter, ApiUser kullanici, OrderList siralama, object secenekler, object filtre)
        {
            var degerler = secilenEnvanter.Select(e => e.VALUE_CODE).ToList();
            var satirlar = ozet.Where(s => degerler.Contains(s.SOURCE_INV.GetValueOrDefault().ToString()) || degerler.Contains(s.TARGET_INV.GetValueOrDefault().ToString())).ToList();
            foreach (var s in satirlar)
            {
                long wh = s.Type == 2 ? s.SOURCE_WH_ID : s.TARGET_WH_ID;
                s.SEASON = db.SEASON.Where(x => x.ID == s.SEASON_ID).FirstOrDefault() ?? new SEASON();
                s.SALES = db.SEASON_SALES.Where(x => x.PRODUCT_ID == s.PRODUCT_ID && x.WH_ID == wh).ToList();
            }
            if (siralama?.Property == null)
                return satirlar;
            var ozellik = typeof(SEASON_SUMM).GetProperty(siralama.Property);
            return siralama.Operation == Order.OrderTypeEnum.OrderByDescending
                ? satirlar.OrderByDescending(s => ozellik.GetValue(s)).ToList()
                : satirlar.OrderBy(s => ozellik.GetValue(s)).ToList();
        }
    }
}
