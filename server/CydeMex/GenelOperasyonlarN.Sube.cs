/*
 * Builds the list of stores that the controller returns, as an array of summary objects. It first
 * reads one general setting to decide which store column supplies the display name. It then
 * projects every row of the STORE repository into a summary that keeps the raw attribute IDs,
 * replaces missing IDs with defaults, and adds display labels looked up in the enum master and
 * detail tables. Two data sources take part: dpeSc for settings and enum lookups, and UOWSc for
 * the store rows themselves. The query runs when ToArray is called, so the result is a snapshot
 * taken at that moment.
 */
using ControllerLib;
using EltevanEntitiyLibrarySc;
using EltevanSurrogateLibrary.Genel;
using System.Linq;
using ControllerLib.Base;

namespace CydeMex
{
	public partial class GenelOperasyonlarN : ControllerLib.Base.BaseDbControllerWithUser
	{
		/// <summary>
		/// STOREBRAND_ID, REGION_ID, STORETYPE_ID, SALESORG_ID and WH_ID fall back to 1 when null,
		/// and ATTRIBUTE5 through ATTRIBUTE18 fall back to 0 before the cast to int. The
		/// ATTRIBUTE*_ID fields are copied with their nulls kept. Label lookups compare against the
		/// raw column, not the defaulted value, so a store with a null REGION_ID gets REGION_ID 1
		/// while its REGION label is searched with null.
		/// </summary>
		public RENVAREN_SUBE_S[] getStoreList()
		{
			// The setting is read once, before the store query, and the projection then uses this
			// local value for every row. If no PROJECT row exists, FirstOrDefault gives null and
			// each store shows NAME. If VALUE_STR is "ARF", SUBE_ADI takes CODE3 instead. When
			// several PROJECT rows match, whichever the source returns first decides.
			string prj = (from p in dpeSc.GENERAL_SETTINGS
						  where p.CODE == "PROJECT"
						  select p.VALUE_STR).FirstOrDefault();

			// Each label is a correlated subquery: the master row is found by ATTRIBUTE name with
			// ENUM_TABLE_NAME "STORE", and the detail row by that master ID plus the store's value
			// ID. If no master or detail matches, DefaultIfEmpty returns an empty string rather
			// than null.
			return UOWSc.getRepository<STORE>().getAll().Select(p => new RENVAREN_SUBE_S
			{
				ID = (int)p.ID,
				CODE = p.CODE,
				SUBE_ADI = prj == "ARF" ? p.CODE3 : p.NAME,
				STOREBRAND_ID = p.STOREBRAND_ID ?? 1,
				STOREBRAND = dpeSc.ENUM_DETAIL.Where(d => d.MASTER_ID == dpeSc.ENUM_MASTER.Where(m => m.ATTRIBUTE == "STOREBRAND" && m.ENUM_TABLE_NAME == "STORE").Select(m => m.ID).FirstOrDefault() && d.VALUE_ID == p.STOREBRAND_ID).Select(d => d.VALUE_DISPLAY).DefaultIfEmpty("").FirstOrDefault(),
				REGION_ID = p.REGION_ID ?? 1,
				REGION = dpeSc.ENUM_DETAIL.Where(d => d.MASTER_ID == dpeSc.ENUM_MASTER.Where(m => m.ATTRIBUTE == "REGION" && m.ENUM_TABLE_NAME == "STORE").Select(m => m.ID).FirstOrDefault() && d.VALUE_ID == p.REGION_ID).Select(d => d.VALUE_DISPLAY).DefaultIfEmpty("").FirstOrDefault(),
				STORETYPE_ID = p.STORETYPE_ID ?? 1,
				STORETYPE = dpeSc.ENUM_DETAIL.Where(d => d.MASTER_ID == dpeSc.ENUM_MASTER.Where(m => m.ATTRIBUTE == "STORETYPE" && m.ENUM_TABLE_NAME == "STORE").Select(m => m.ID).FirstOrDefault() && d.VALUE_ID == p.STORETYPE_ID).Select(d => d.VALUE_DISPLAY).DefaultIfEmpty("").FirstOrDefault(),
				ATTRIBUTE1 = dpeSc.ENUM_DETAIL.Where(d => d.MASTER_ID == dpeSc.ENUM_MASTER.Where(m => m.ATTRIBUTE == "ATTRIBUTE1" && m.ENUM_TABLE_NAME == "STORE").Select(m => m.ID).FirstOrDefault() && d.VALUE_ID == p.ATTRIBUTE1_ID).Select(d => d.VALUE_DISPLAY).DefaultIfEmpty("").FirstOrDefault(),
				ATTRIBUTE2 = dpeSc.ENUM_DETAIL.Where(d => d.MASTER_ID == dpeSc.ENUM_MASTER.Where(m => m.ATTRIBUTE == "ATTRIBUTE2" && m.ENUM_TABLE_NAME == "STORE").Select(m => m.ID).FirstOrDefault() && d.VALUE_ID == p.ATTRIBUTE2_ID).Select(d => d.VALUE_DISPLAY).DefaultIfEmpty("").FirstOrDefault(),
				ATTRIBUTE11 = dpeSc.ENUM_DETAIL.Where(d => d.MASTER_ID == dpeSc.ENUM_MASTER.Where(m => m.ATTRIBUTE == "STORESEASON" && m.ENUM_TABLE_NAME == "STORE").Select(m => m.ID).FirstOrDefault() && d.VALUE_ID == p.ATTRIBUTE11_ID).Select(d => d.VALUE_DISPLAY).DefaultIfEmpty("").FirstOrDefault(),
				NOSHIPMENT = p.NOSHIPMENT,
				NODELIVERY = p.NODELIVERY,
				ODT_NOSHIPMENT = p.ODT_NOSHIPMENT ?? 0,
				ODT_NODELIVERY = p.ODT_NODELIVERY ?? 0,
				CLOSED = p.CLOSED,
				ATTRIBUTE1_ID = p.ATTRIBUTE1_ID,
				ATTRIBUTE2_ID = p.ATTRIBUTE2_ID,
				ATTRIBUTE3_ID = p.ATTRIBUTE3_ID,
				ATTRIBUTE5_ID = p.ATTRIBUTE5_ID,
				ATTRIBUTE6_ID = p.ATTRIBUTE6_ID,
				ATTRIBUTE7_ID = p.ATTRIBUTE7_ID,
				ATTRIBUTE8_ID = p.ATTRIBUTE8_ID,
				ATTRIBUTE11_ID = p.ATTRIBUTE11_ID,
				ATTRIBUTE12_ID = p.ATTRIBUTE12_ID,
				ATTRIBUTE13_ID = p.ATTRIBUTE13_ID,
				ATTRIBUTE14_ID = p.ATTRIBUTE14_ID,
				ATTRIBUTE15_ID = p.ATTRIBUTE15_ID,
				ATTRIBUTE16_ID = p.ATTRIBUTE16_ID,
				ATTRIBUTE17_ID = p.ATTRIBUTE17_ID,
				ATTRIBUTE18_ID = p.ATTRIBUTE18_ID,
				ATTRIBUTE12 = (int)(p.ATTRIBUTE12_ID ?? 0),
				ATTRIBUTE13 = (int)(p.ATTRIBUTE13_ID ?? 0),
				ATTRIBUTE14 = (int)(p.ATTRIBUTE14_ID ?? 0),
				ATTRIBUTE15 = (int)(p.ATTRIBUTE15_ID ?? 0),
				ATTRIBUTE16 = (int)(p.ATTRIBUTE16_ID ?? 0),
				ATTRIBUTE17 = (int)(p.ATTRIBUTE17_ID ?? 0),
				ATTRIBUTE18 = (int)(p.ATTRIBUTE18_ID ?? 0),
				ATTRIBUTE5 = (int)(p.ATTRIBUTE5_ID ?? 0),
				ATTRIBUTE6 = (int)(p.ATTRIBUTE6_ID ?? 0),
				ATTRIBUTE7 = (int)(p.ATTRIBUTE7_ID ?? 0),
				ATTRIBUTE8 = (int)(p.ATTRIBUTE8_ID ?? 0),
				SALESORG_ID = p.SALESORG_ID ?? 1,
				WH_ID = p.DEFAULT_WH_ID ?? 1,
				CODE3 = p.CODE3,
			}).ToArray();
		}
	}
}
