/*
 * Returns a company's open stores as an array of store summary records. Each store row is
 * projected field by field, and its brand, region, store type and two attribute codes are turned
 * into display text. That text is found through enum master and detail lookups keyed by an
 * attribute name and the table name "STORE".
 */
using System.Linq;
using ControllerLib.Attributes.Methods;
using EltevanEntitiyLibrarySc;
using EltevanSurrogateLibrary.Genel;
using EltevanEntityLibrary;
using System.Data.Entity;

namespace CydeMex
{
    public partial class GenelOperasyonlarN : ControllerLib.Base.BaseDbControllerWithUser
    {
        /// <summary>
        /// Exposed as a service returning the projected array; the result is empty when the company
        /// has no open stores.
        /// </summary>
        [Service(ReturnType = typeof(RENVAREN_SUBE_S[]))]
        public RENVAREN_SUBE_S[] getStoreList(long company)
        {
            // Only stores with CLOSED equal to 0 are kept. Null brand, region and type IDs default
            // to 1, and null ODT flags default to 0. Each display lookup first takes the first
            // master ID for its attribute and "STORE". It then takes the first detail with that
            // master and a VALUE_ID matching the store's own column, not the defaulted ID. When no
            // detail matches, the result is "".
            return UOWSc.getRepository<STORE>().getAll().Where(p => p.COMPANY_ID == company && p.CLOSED==0).Select(p => new RENVAREN_SUBE_S
            {
                ID = (int)p.ID,
                CODE = p.CODE,
                SUBE_ADI = p.NAME,
                STOREBRAND_ID = p.STOREBRAND_ID ?? 1,
                STOREBRAND = dpeSc.ENUM_DETAIL.Where(d => d.MASTER_ID == dpeSc.ENUM_MASTER.Where(m => m.ATTRIBUTE == "STOREBRAND" && m.ENUM_TABLE_NAME == "STORE").Select(m => m.ID).FirstOrDefault() && d.VALUE_ID == p.STOREBRAND_ID).Select(d => d.VALUE_DISPLAY).FirstOrDefault() ?? "",
                REGION_ID = p.REGION_ID ?? 1,
                REGION = dpeSc.ENUM_DETAIL.Where(d => d.MASTER_ID == dpeSc.ENUM_MASTER.Where(m => m.ATTRIBUTE == "REGION" && m.ENUM_TABLE_NAME == "STORE").Select(m => m.ID).FirstOrDefault() && d.VALUE_ID == p.REGION_ID).Select(d => d.VALUE_DISPLAY).FirstOrDefault() ?? "",
                STORETYPE_ID = p.STORETYPE_ID ?? 1,
                STORETYPE = dpeSc.ENUM_DETAIL.Where(d => d.MASTER_ID == dpeSc.ENUM_MASTER.Where(m => m.ATTRIBUTE == "STORETYPE" && m.ENUM_TABLE_NAME == "STORE").Select(m => m.ID).FirstOrDefault() && d.VALUE_ID == p.STORETYPE_ID).Select(d => d.VALUE_DISPLAY).FirstOrDefault() ?? "",
                ATTRIBUTE1 = dpeSc.ENUM_DETAIL.Where(d => d.MASTER_ID == dpeSc.ENUM_MASTER.Where(m => m.ATTRIBUTE == "ATTRIBUTE1" && m.ENUM_TABLE_NAME == "STORE").Select(m => m.ID).FirstOrDefault() && d.VALUE_ID == p.ATTRIBUTE1_ID).Select(d => d.VALUE_DISPLAY).FirstOrDefault() ?? "",
                ATTRIBUTE2 = dpeSc.ENUM_DETAIL.Where(d => d.MASTER_ID == dpeSc.ENUM_MASTER.Where(m => m.ATTRIBUTE == "ATTRIBUTE2" && m.ENUM_TABLE_NAME == "STORE").Select(m => m.ID).FirstOrDefault() && d.VALUE_ID == p.ATTRIBUTE2_ID).Select(d => d.VALUE_DISPLAY).FirstOrDefault() ?? "",
                NOSHIPMENT = p.NOSHIPMENT,
                NODELIVERY = p.NODELIVERY,
                ODT_NOSHIPMENT = p.ODT_NOSHIPMENT ?? 0,
                ODT_NODELIVERY = p.ODT_NODELIVERY ?? 0,
                CLOSED = p.CLOSED,
                ATTRIBUTE1_ID = p.ATTRIBUTE1_ID,
                ATTRIBUTE2_ID = p.ATTRIBUTE2_ID,
                ATTRIBUTE3_ID = p.ATTRIBUTE3_ID
            }).ToArray();
        }
    }
}
