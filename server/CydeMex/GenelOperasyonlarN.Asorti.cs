/*
 * Serves the enum and assortment definitions, reading and writing through the dpeSc context and
 * the unit of work UOWSc. The reads flatten each assortment into a row of codes looked up per row:
 * company, the two enum masters and values (value 1 read as brand, value 2 as gender), and size
 * codes for details. Insert, update and delete copy fields through aktar, or remove size rows
 * first, and turn any failure into a FaultException carrying the message. importAsorti upserts
 * masters and size rows sheet row by row, then recomputes the quantity of every master it touched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using EltevanEntitiyLibrarySc;
using EltevanSurrogateLibrary.Genel;

namespace CydeMex
{
    // Enum masters and the material assortments (TanimAsortiMaster): an assortment of a company
    // with its brand and gender, and its quantity a size.
    public partial class GenelOperasyonlarN
    {
        public ENUM_MASTER_S[] getEnumMaster()
        {
            return dpeSc.ENUM_MASTER.Select(p => new ENUM_MASTER_S { ID = p.ID, CODE = p.CODE, ATTRIBUTE = p.ATTRIBUTE, ENUM_TABLE_NAME = p.ENUM_TABLE_NAME }).ToArray();
        }

        public ENUM_DETAIL[] getEnumDetailwithMid(long mid)
        {
            return dpeSc.ENUM_DETAIL.Where(p => p.MASTER_ID == mid).ToArray();
        }

        /// <summary>
        /// Gives the code of the enum detail matching both the master id and the value id, or null
        /// when no detail matches.
        /// </summary>
        private string enumKodu(long? master, long? value)
        {
            return dpeSc.ENUM_DETAIL.Where(d => d.MASTER_ID == master && d.VALUE_ID == value).Select(d => d.CODE).FirstOrDefault();
        }

        public MATERIAL_ASORTI_MASTER_S[] GetAsortiMaster(long companyId)
        {
            // enumKodu cannot run inside a database query, so the company's masters are read into
            // memory first. Each row then makes its own lookups for the company, enum master and
            // enum value codes.
            return dpeSc.MATERIAL_ASORTI_MASTER.Where(p => p.COMPANY_ID == companyId).ToList().Select(p => new MATERIAL_ASORTI_MASTER_S
            {
                ID = p.ID,
                COMPANY_ID = p.COMPANY_ID,
                COMPANY_CODE = dpeSc.COMPANY.Where(c => c.ID == p.COMPANY_ID).Select(c => c.CODE).FirstOrDefault(),
                CODE = p.CODE,
                NAME = p.NAME,
                ENUM_MASTER1_ID = p.ENUM_MASTER1_ID,
                ENUM_MASTER1_CODE = dpeSc.ENUM_MASTER.Where(m => m.ID == p.ENUM_MASTER1_ID).Select(m => m.CODE).FirstOrDefault(),
                ENUM_VALUE1_ID = p.ENUM_VALUE1_ID,
                ENUM_VALUE1_CODE = enumKodu(p.ENUM_MASTER1_ID, p.ENUM_VALUE1_ID),
                ENUM_MASTER2_ID = p.ENUM_MASTER2_ID,
                ENUM_MASTER2_CODE = dpeSc.ENUM_MASTER.Where(m => m.ID == p.ENUM_MASTER2_ID).Select(m => m.CODE).FirstOrDefault(),
                ENUM_VALUE2_ID = p.ENUM_VALUE2_ID,
                ENUM_VALUE2_CODE = enumKodu(p.ENUM_MASTER2_ID, p.ENUM_VALUE2_ID),
                QUANTITY = p.QUANTITY
            }).ToArray();
        }

        /// <summary>
        /// The sizes of one assortment; masterId 0 gives those of every assortment of the user's company.
        /// </summary>
        public MATERIAL_ASORTI_DETAIL_S[] GetAsortiDetail(long masterId)
        {
            // masterId 0 selects by the controller's company_id instead of by id. For example, 0
            // returns the sizes of every assortment of that company, while 5 returns only those of
            // assortment 5.
            var masters = dpeSc.MATERIAL_ASORTI_MASTER.Where(m => masterId == 0 ? m.COMPANY_ID == company_id : m.ID == masterId).ToList();
            // All detail rows are read into memory and joined there to the chosen masters. Codes
            // are then looked up per detail, with value 2 as gender and value 1 as brand, and the
            // rows are ordered by assortment code, then size code.
            return (from d in dpeSc.MATERIAL_ASORTI_DETAIL.ToList()
                    join m in masters on d.MASTER_ID equals m.ID
                    select new MATERIAL_ASORTI_DETAIL_S
                    {
                        ID = d.ID,
                        MASTER_ID = d.MASTER_ID,
                        COMPANY_CODE = dpeSc.COMPANY.Where(c => c.ID == m.COMPANY_ID).Select(c => c.CODE).FirstOrDefault(),
                        ASORTI_CODE = m.CODE,
                        SIZE_ID = d.SIZE_ID,
                        SIZE_CODE = dpeSc.MATERIAL_SIZE.Where(s => s.ID == d.SIZE_ID).Select(s => s.CODE).FirstOrDefault(),
                        QUANTITY = d.QUANTITY,
                        GENDER = enumKodu(m.ENUM_MASTER2_ID, m.ENUM_VALUE2_ID),
                        BRAND = enumKodu(m.ENUM_MASTER1_ID, m.ENUM_VALUE1_ID)
                    }).OrderBy(d => d.ASORTI_CODE).ThenBy(d => d.SIZE_CODE).ToArray();
        }

        /// <summary>
        /// Copies every editable field onto the entity except ID, so an insert takes the id the
        /// database gives and an update keeps the found row's id.
        /// </summary>
        private static void aktar(MATERIAL_ASORTI_MASTER_S item, MATERIAL_ASORTI_MASTER m)
        {
            m.COMPANY_ID = item.COMPANY_ID;
            m.CODE = item.CODE;
            m.NAME = item.NAME;
            m.ENUM_MASTER1_ID = item.ENUM_MASTER1_ID;
            m.ENUM_VALUE1_ID = item.ENUM_VALUE1_ID;
            m.ENUM_MASTER2_ID = item.ENUM_MASTER2_ID;
            m.ENUM_VALUE2_ID = item.ENUM_VALUE2_ID;
            m.QUANTITY = item.QUANTITY;
        }

        public void insertAsortiMaster(MATERIAL_ASORTI_MASTER_S item)
        {
            try
            {
                MATERIAL_ASORTI_MASTER m = new MATERIAL_ASORTI_MASTER();
                aktar(item, m);
                UOWSc.getRepository<MATERIAL_ASORTI_MASTER>().Add(m);
                UOWSc.SaveChanges();
            }
            catch (Exception ex)
            {
                // Only the message of the original exception is passed to the client, as a fault.
                throw new FaultException(ex.Message);
            }
        }

        public void updateAsortiMaster(MATERIAL_ASORTI_MASTER_S item)
        {
            try
            {
                // The row to change is found by item.ID; aktar then overwrites its fields before
                // the save.
                MATERIAL_ASORTI_MASTER m = UOWSc.getRepository<MATERIAL_ASORTI_MASTER>().SearchFor(x => x.ID == item.ID).FirstOrDefault();
                aktar(item, m);
                UOWSc.SaveChanges();
            }
            catch (Exception ex)
            {
                throw new FaultException(ex.Message);
            }
        }

        /// <summary>
        /// Deletes the assortment with its sizes.
        /// </summary>
        public void deleteAsortiMaster(MATERIAL_ASORTI_MASTER_S item)
        {
            try
            {
                MATERIAL_ASORTI_MASTER m = UOWSc.getRepository<MATERIAL_ASORTI_MASTER>().SearchFor(x => x.ID == item.ID).FirstOrDefault();
                // The assortment's size rows are queued for removal before the master itself.
                dpeSc.MATERIAL_ASORTI_DETAIL.RemoveRange(dpeSc.MATERIAL_ASORTI_DETAIL.Where(d => d.MASTER_ID == item.ID).ToList());
                UOWSc.getRepository<MATERIAL_ASORTI_MASTER>().Remove(m);
                UOWSc.SaveChanges();
            }
            catch (Exception ex)
            {
                throw new FaultException(ex.Message);
            }
        }

        /// <summary>
        /// Reads the sheet that TanimAsortiMaster exports (COMPANY, ASORTI_CODE, SIZE_CODE, QUANTITY,
        /// GENDER, BRAND; row 0 the header). A row whose company, size, gender or brand is unknown,
        /// or whose quantity is not a number, is reported and skipped; the others add or change the
        /// assortment's size, and the assortment's quantity becomes the sum of its sizes.
        /// </summary>
        public List<string> importAsorti(object[][] xldata)
        {
            var rtnmsg = new List<string>();
            // These are the ids of the enum masters coded BRAND and GENDER; FirstOrDefault gives 0
            // when such a master is missing.
            long brandId = dpeSc.ENUM_MASTER.Where(m => m.CODE == "BRAND").Select(m => m.ID).FirstOrDefault();
            long genderId = dpeSc.ENUM_MASTER.Where(m => m.CODE == "GENDER").Select(m => m.ID).FirstOrDefault();
            // Holds the ids of the masters that some row changed, whose quantity is summed at the
            // end.
            var degisen = new HashSet<long>();
            // The loop starts at 1 because row 0 is the header. i is also the row number used in
            // messages, so the first data row is reported as row 1.
            for (int i = 1; i < xldata.Length; i++)
            {
                object[] r = xldata[i];
                // A blank row, with every cell null or empty, is skipped without a message.
                if (r.All(c => c == null || c.ToString() == ""))
                    continue;
                // Reads cell k as text, giving "" for a null cell or for a row too short to have
                // it.
                Func<int, string> hucre = k => k < r.Length && r[k] != null ? r[k].ToString() : "";
                COMPANY company = dpeSc.COMPANY.FirstOrDefault(c => c.CODE == hucre(0));
                MATERIAL_SIZE size = dpeSc.MATERIAL_SIZE.FirstOrDefault(s => s.CODE == hucre(2));
                ENUM_DETAIL gender = dpeSc.ENUM_DETAIL.FirstOrDefault(d => d.MASTER_ID == genderId && d.CODE == hucre(4));
                ENUM_DETAIL brand = dpeSc.ENUM_DETAIL.FirstOrDefault(d => d.MASTER_ID == brandId && d.CODE == hucre(5));
                int qty = 0;
                // The checks run in this order and only the first failure is reported. For
                // example, a row with an unknown company and a bad quantity reports just "COMPANY
                // X". An empty assortment code is named without a value.
                string hata = company == null ? "COMPANY " + hucre(0) : hucre(1) == "" ? "ASORTI_CODE" : size == null ? "SIZE_CODE " + hucre(2)
                    : !int.TryParse(hucre(3), out qty) ? "QUANTITY " + hucre(3) : gender == null ? "GENDER " + hucre(4) : brand == null ? "BRAND " + hucre(5) : null;
                if (hata != null)
                {
                    rtnmsg.Add(i + ". satırda hata! " + hata + " kayıtlı değil.");
                    continue;
                }
                // An assortment is keyed by company and code; a new one also takes the code as its
                // name.
                MATERIAL_ASORTI_MASTER m = dpeSc.MATERIAL_ASORTI_MASTER.FirstOrDefault(x => x.COMPANY_ID == company.ID && x.CODE == hucre(1));
                if (m == null)
                {
                    m = new MATERIAL_ASORTI_MASTER { COMPANY_ID = company.ID, CODE = hucre(1), NAME = hucre(1) };
                    dpeSc.MATERIAL_ASORTI_MASTER.Add(m);
                }
                // Each row's brand and gender overwrite the assortment's, so when several rows
                // share an assortment, the last row's values stay.
                m.ENUM_MASTER1_ID = brandId;
                m.ENUM_VALUE1_ID = brand.VALUE_ID;
                m.ENUM_MASTER2_ID = genderId;
                m.ENUM_VALUE2_ID = gender.VALUE_ID;
                // Saving here gives a new master its database id before the size row is keyed to
                // m.ID.
                dpeSc.SaveChanges();
                // There is one size row per assortment and size, so a pair repeated in the sheet
                // ends with the later row's quantity.
                MATERIAL_ASORTI_DETAIL d = dpeSc.MATERIAL_ASORTI_DETAIL.FirstOrDefault(x => x.MASTER_ID == m.ID && x.SIZE_ID == size.ID);
                if (d == null)
                {
                    d = new MATERIAL_ASORTI_DETAIL { MASTER_ID = m.ID, SIZE_ID = size.ID };
                    dpeSc.MATERIAL_ASORTI_DETAIL.Add(d);
                }
                d.QUANTITY = qty;
                dpeSc.SaveChanges();
                degisen.Add(m.ID);
            }
            // Each touched assortment's quantity becomes the sum of all its size rows, including
            // rows not in the sheet; for example, sizes of 2, 3 and 5 give 10.
            foreach (MATERIAL_ASORTI_MASTER m in dpeSc.MATERIAL_ASORTI_MASTER.Where(x => degisen.Contains(x.ID)).ToList())
                m.QUANTITY = dpeSc.MATERIAL_ASORTI_DETAIL.Where(d => d.MASTER_ID == m.ID).Sum(d => d.QUANTITY);
            dpeSc.SaveChanges();
            // The success line is added only when no row was reported, so a partial import returns
            // just its error lines even though its valid rows were saved.
            if (rtnmsg.Count == 0)
                rtnmsg.Add("İçe aktarım başarılı.");
            return rtnmsg;
        }
    }
}
