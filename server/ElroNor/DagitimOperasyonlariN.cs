using System;
using System.Linq;
using ControllerLib.Base;
using DagitimKütüphaneSc.Classes;
using DagitimKütüphaneSc.Enums;
using ElroNor.DagitimOlusturma.Asorti;
using EltevanEntityLibrary.ApiEntities;
using EltevanEntitiyLibrarySc;
using EltevanRepositoryLibrary.Infrastructure;

namespace ElroNor
{
    public partial class DagitimOperasyonlariN : BaseDbControllerWithUser
    {
        // Separates the weekday numbers in DST_SCHEDULE.DAYS.
        private const char sep1 = ',';

        public DagitimOperasyonlariN(int user_id) : base(user_id)
        {
        }

        private DServices DServices => new DServices(dpeSc);
        private DOperations DOperations => new DOperations(dpeSc);
        private DMarket DMarket => new DMarket(dpeSc);
        private DService DService => new DService(dpeSc);
        private ApiUser CurrentUser => new ApiUser { ID = user_id, Username = dpeSc.USER.Where(u => u.ID == user_id).Select(u => u.USER_NAME).FirstOrDefault() };

        public GENERAL_SETTINGS getGeneralSettings(string code)
        {
            return dpeSc.GENERAL_SETTINGS.Where(p => p.CODE == code).FirstOrDefault();
        }

        public string getProject()
        {
            return dpeSc.GENERAL_SETTINGS.Where(p => p.CODE == "PROJECT").Select(p => p.VALUE_STR).FirstOrDefault();
        }

        /// <summary>
        /// The values of the enum whose ENUM_MASTER.CODE is code.
        /// </summary>
        public ENUM_DETAIL[] getEnumDetail(string code)
        {
            return dpeSc.ENUM_DETAIL.Where(d => d.MASTER_ID == dpeSc.ENUM_MASTER.Where(m => m.CODE == code).Select(m => m.ID).FirstOrDefault()).ToArray();
        }

        /// <summary>
        /// Runs the inter-store distribution of the order and returns the new distribution's id.
        /// </summary>
        public int createDagitim(DagitimEmri de)
        {
            return new DagitimMagazalarArasi(de).olustur();
        }

        /// <summary>
        /// Stores the order's choices for the distribution masterId: one DST_FILTERS row per product,
        /// source warehouse and target warehouse. Returns false when they could not be stored.
        /// </summary>
        public bool setDstFiltersToDb(long masterId, DagitimEmri de)
        {
            try
            {
                Func<string, DagitimFormulKaynakTipi, long[], DST_FILTERS[]> satirlar = (alan, kaynak, idler) => (idler ?? new long[0])
                    .Select(id => new DST_FILTERS { MASTER_ID = masterId, FIELD_NAME = alan, SOURCE = (short)kaynak, VALUE = id, FILTER_TYPE = 0 }).ToArray();
                dpe.DST_FILTERS.AddRange(satirlar("PRODUCT_ID", DagitimFormulKaynakTipi.KAYNAK, de.productIDs));
                dpe.DST_FILTERS.AddRange(satirlar("WH_ID", DagitimFormulKaynakTipi.KAYNAK, de.kaynakDepoIds));
                dpe.DST_FILTERS.AddRange(satirlar("WH_ID", DagitimFormulKaynakTipi.HEDEF, de.hedefDepoIds));
                dpe.SaveChanges();
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                return false;
            }
        }

        /// <summary>
        /// A sheet as rows of cells (header row first) turned into a grid; short rows get null cells.
        /// </summary>
        private T[,] To2DArray<T>(T[][] rows)
        {
            var grid = new T[rows.Length, rows.Length == 0 ? 0 : rows.Max(r => r.Length)];
            for (int i = 0; i < rows.Length; i++)
                for (int j = 0; j < rows[i].Length; j++)
                    grid[i, j] = rows[i][j];
            return grid;
        }
    }
}
