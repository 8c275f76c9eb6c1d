using System.Linq;
using EltevanEntityLibrary.ApiEntities;
using EltevanEntitiyLibrarySc;
using EltevanSurrogateLibrary.Dagitim;

namespace EltevanRepositoryLibrary.Repositories
{
    /// <summary>
    /// Transfer lines between two stores' warehouses: saved and deleted as DST_DETAIL rows.
    /// </summary>
    public class TransferDetayN
    {
        private readonly DataPortEntitiesSc db;

        public TransferDetayN(DataPortEntitiesSc db)
        {
            this.db = db;
        }

        /// <summary>
        /// Adds the line (or changes it when its ID is kept) and gives it back with its warehouses.
        /// </summary>
        public OperationResult Save(DST_DETAIL_S p)
        {
            var sonuc = new OperationResult();
            var satir = db.DST_DETAIL.Where(d => d.ID == p.ID).FirstOrDefault();
            if (satir == null)
                db.DST_DETAIL.Add(satir = new DST_DETAIL());
            satir.MASTER_ID = p.MASTER_ID;
            satir.PRODUCT_ID = p.PRODUCT_ID;
            satir.SOURCE_WH_ID = p.SOURCE_WH_ID;
            satir.TARGET_WH_ID = p.TARGET_WH_ID;
            satir.QTY = p.QTY;
            satir.REQ_QTY = p.TARGET_REQ;
            satir.EXC_QTY = p.SOURCE_EXC;
            db.SaveChanges();
            p.ID = satir.ID;
            sonuc.ObjectResult = new TRANSFER_DETAY_S
            {
                DST_DETAIL = p,
                GONDEREN_DEPO = p.SOURCE_WH_ID,
                ALICI_DEPO = p.TARGET_WH_ID,
                GONDEREN_DEPO_KODU = SapKodu(p.SOURCE_WH_ID),
                ALICI_DEPO_KODU = SapKodu(p.TARGET_WH_ID)
            };
            return sonuc;
        }

        /// <summary>
        /// Deletes the line whose ID is pp.ID1.
        /// </summary>
        public OperationResult Delete(GENERIC_SURROGATE pp)
        {
            var sonuc = new OperationResult();
            var satir = db.DST_DETAIL.Where(d => d.ID == pp.ID1).FirstOrDefault();
            if (satir == null)
                sonuc.AddError(new OperationResultError(2, "Kayıt bulunamadı."));
            else
            {
                db.DST_DETAIL.Remove(satir);
                db.SaveChanges();
            }
            return sonuc;
        }

        private string SapKodu(long whId) => db.WAREHOUSE.Where(w => w.ID == whId).Select(w => w.WERKS + w.LGORT).FirstOrDefault();
    }
}
