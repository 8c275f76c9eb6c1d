/*
 * Lists, edits and imports for the limit and quantity tables the distribution uses: parcel limits,
 * source minimums, min-max limits and material size quantities. The lists load a whole table, then
 * join it in memory with enum values from getEnumDetail and with store, company, season, size and
 * product tables, so each row carries readable names or codes next to its ids. Inserts, updates
 * and deletes go through the UOW repositories (UOWSc for material size quantities), and any
 * exception reaches the client as a FaultException carrying only its message. Each import first
 * converts the sheet with To2DArray and checks every data row. It writes only while no error line
 * has been added, and on an exception it returns just the exception text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using ControllerLib.Base;
using EltevanEntitiyLibrarySc;
using EltevanSurrogateLibrary.Dagitim;

namespace ElroNor
{
    /// <summary>
    /// The definition screens' lists and changes: parcel limits, source minimums, min-max limits and
    /// the material size quantities.
    /// </summary>
    public partial class DagitimOperasyonlariN : BaseDbControllerWithUser
    {
        /// <summary>
        /// Parcel limits with the names of their source (KAYNAK), gender and main group.
        /// </summary>
        public PARCEL_LIMIT_S[] getParcelLimitList()
        {
            // Each enum is read once here. Every limit's three attribute ids are then matched to
            // display names in memory, and an id with no matching value leaves its name null.
            var kaynak = getEnumDetail("KAYNAK");
            var cinsiyet = getEnumDetail("GENDER");
            var malGrubu = getEnumDetail("MAINGROUP");
            return dpe.PARCEL_LIMIT.ToArray().Select(p => new PARCEL_LIMIT_S
            {
                ID = p.ID,
                MATERIAL_ATTRIBUTE1_ID = p.MATERIAL_ATTRIBUTE1_ID,
                MATERIAL_ATTRIBUTE1 = kaynak.Where(e => e.VALUE_ID == p.MATERIAL_ATTRIBUTE1_ID).Select(e => e.VALUE_DISPLAY).FirstOrDefault(),
                MATERIAL_ATTRIBUTE2_ID = p.MATERIAL_ATTRIBUTE2_ID,
                MATERIAL_ATTRIBUTE2 = cinsiyet.Where(e => e.VALUE_ID == p.MATERIAL_ATTRIBUTE2_ID).Select(e => e.VALUE_DISPLAY).FirstOrDefault(),
                MATERIAL_ATTRIBUTE3_ID = p.MATERIAL_ATTRIBUTE3_ID,
                MATERIAL_ATTRIBUTE3 = malGrubu.Where(e => e.VALUE_ID == p.MATERIAL_ATTRIBUTE3_ID).Select(e => e.VALUE_DISPLAY).FirstOrDefault(),
                QTY = p.QTY
            }).ToArray();
        }

        /// <summary>
        /// Only the three attribute ids and the quantity are copied; the ID is not, so the new
        /// limit gets whatever ID the store assigns on save.
        /// </summary>
        public void insertParcelLimit(PARCEL_LIMIT_S item)
        {
            PARCEL_LIMIT limit = new PARCEL_LIMIT();
            try
            {
                limit.MATERIAL_ATTRIBUTE1_ID = item.MATERIAL_ATTRIBUTE1_ID;
                limit.MATERIAL_ATTRIBUTE2_ID = item.MATERIAL_ATTRIBUTE2_ID;
                limit.MATERIAL_ATTRIBUTE3_ID = item.MATERIAL_ATTRIBUTE3_ID;
                limit.QTY = item.QTY;
                UOW.getRepository<PARCEL_LIMIT>().Add(limit);
                UOW.SaveChanges();
            }
            catch (Exception ex)
            {
                throw new FaultException(ex.Message);
            }
        }

        public void updateParcelLimit(PARCEL_LIMIT_S item)
        {
            try
            {
                // When no limit has the item's id, limit is null and the next assignment throws,
                // so the client gets a FaultException with that message.
                PARCEL_LIMIT limit = UOW.getRepository<PARCEL_LIMIT>().SearchFor(x => x.ID == item.ID).FirstOrDefault();
                limit.MATERIAL_ATTRIBUTE1_ID = item.MATERIAL_ATTRIBUTE1_ID;
                limit.MATERIAL_ATTRIBUTE2_ID = item.MATERIAL_ATTRIBUTE2_ID;
                limit.MATERIAL_ATTRIBUTE3_ID = item.MATERIAL_ATTRIBUTE3_ID;
                limit.QTY = item.QTY;
                UOW.SaveChanges();
            }
            catch (Exception ex)
            {
                throw new FaultException(ex.Message);
            }
        }

        public int deleteParcelLimit(PARCEL_LIMIT_S item)
        {
            try
            {
                // An unknown id makes limit null; Remove or the later limit.ID read then throws
                // and becomes a FaultException.
                PARCEL_LIMIT limit = UOW.getRepository<PARCEL_LIMIT>().SearchFor(x => x.ID == item.ID).FirstOrDefault();
                UOW.getRepository<PARCEL_LIMIT>().Remove(limit);
                UOW.SaveChanges();
                // The removed entity still holds its ID in memory, so the deleted id is returned,
                // cast to int.
                return (int)limit.ID;
            }
            catch (Exception ex)
            {
                throw new FaultException(ex.Message);
            }
        }

        /// <summary>
        /// Reads the sheet the parcel limit export writes (source, gender, main group by name, then
        /// the parcel quantity), checks every data row and, if none fails, replaces the limit of each
        /// row's key. Row 0 is the header row. Returns status and error lines.
        /// </summary>
        public List<string> importParcelLimit(object[][] xldata)
        {
            List<string> result = new List<string>();
            object[,] xls = To2DArray<object>(xldata);
            try
            {
                var kaynak = getEnumDetail("KAYNAK");
                var cinsiyet = getEnumDetail("GENDER");
                var malGrubu = getEnumDetail("MAINGROUP");
                // Matches the cell's text against VALUE_DISPLAY, the display name and not the
                // code, so the sheet must use the names the list shows. Convert.ToString turns an
                // empty (null) cell into an empty string.
                Func<ENUM_DETAIL[], object, long?> bul = (liste, hucre) => liste.Where(e => e.VALUE_DISPLAY == Convert.ToString(hucre)).Select(e => e.VALUE_ID).FirstOrDefault();
                // Only a target for the number check; the write converts the cell again with
                // Convert.ToInt32.
                int adet;
                // Row 0 is the header, so data starts at 1. Error lines name the column by its
                // header cell xls[0, c] and the row by i; e.g. the fourth sheet row is reported as
                // "3. satırda hata!".
                for (int i = 1; i < xls.GetLength(0); i++)
                {
                    // All four columns are checked independently, so one bad row can add up to
                    // four error lines.
                    if (bul(kaynak, xls[i, 0]) == null)
                        result.Add(i + ". satırda hata! " + xls[0, 0] + " kayıtlı değil. (" + xls[i, 0] + ")");
                    if (bul(cinsiyet, xls[i, 1]) == null)
                        result.Add(i + ". satırda hata! " + xls[0, 1] + " kayıtlı değil. (" + xls[i, 1] + ")");
                    if (bul(malGrubu, xls[i, 2]) == null)
                        result.Add(i + ". satırda hata! " + xls[0, 2] + " kayıtlı değil. (" + xls[i, 2] + ")");
                    if (!int.TryParse(Convert.ToString(xls[i, 3]), out adet))
                        result.Add(i + ". satırda hata! " + xls[0, 3] + " sayı değil. (" + xls[i, 3] + ")");
                }

                // Writing happens only when no row failed. The success line is added before
                // saving, so if the save throws, the catch clears it along with everything else.
                if (result.Count == 0)
                {
                    result.Add("İçe aktarım başarılı.");
                    var limitRepo = UOW.getRepository<PARCEL_LIMIT>();
                    for (int i = 1; i < xls.GetLength(0); i++)
                    {
                        // Rebuilds the key of the row from the same lookups the check pass used.
                        long a1 = bul(kaynak, xls[i, 0]).Value, a2 = bul(cinsiyet, xls[i, 1]).Value, a3 = bul(malGrubu, xls[i, 2]).Value;
                        // Every stored limit with this source, gender and main group is removed,
                        // and then one new limit is added, so after the import the key holds the
                        // sheet's quantity.
                        foreach (var eski in limitRepo.SearchFor(x => x.MATERIAL_ATTRIBUTE1_ID == a1 && x.MATERIAL_ATTRIBUTE2_ID == a2 && x.MATERIAL_ATTRIBUTE3_ID == a3).ToList())
                            limitRepo.Remove(eski);
                        // The quantity cell was checked with int.TryParse on its text;
                        // Convert.ToInt32 reads the same cell for the value.
                        limitRepo.Add(new PARCEL_LIMIT { MATERIAL_ATTRIBUTE1_ID = a1, MATERIAL_ATTRIBUTE2_ID = a2, MATERIAL_ATTRIBUTE3_ID = a3, QTY = Convert.ToInt32(xls[i, 3]) });
                    }
                    // One SaveChanges commits all removals and additions of the sheet together.
                    UOW.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                // The exception is written to the console. The returned list then holds only its
                // text, so earlier error lines and the success line are lost.
                Console.WriteLine(ex);
                result.Clear();
                result.Add(ex.ToString());
            }
            return result;
        }

        /// <summary>
        /// Source minimums with the codes of their brand, gender, main group and store, the codes the
        /// import reads back.
        /// </summary>
        public SOURCE_MIN_S[] getSourceMinList()
        {
            // These lists give codes rather than display names, unlike the parcel limit list.
            // COMPANY_ID is taken from the row's store, not from the minimum itself.
            var marka = getEnumDetail("BRAND");
            var cinsiyet = getEnumDetail("GENDER");
            var malGrubu = getEnumDetail("MAINGROUP");
            var magaza = dpeSc.STORE.ToArray();
            return dpeSc.SOURCE_MIN.ToArray().Select(p => new SOURCE_MIN_S
            {
                ID = p.ID,
                MATERIAL_ATTRIBUTE1_ID = p.MATERIAL_ATTRIBUTE1_ID,
                MATERIAL_ATTRIBUTE1 = marka.Where(e => e.VALUE_ID == p.MATERIAL_ATTRIBUTE1_ID).Select(e => e.CODE).FirstOrDefault(),
                MATERIAL_ATTRIBUTE2_ID = p.MATERIAL_ATTRIBUTE2_ID,
                MATERIAL_ATTRIBUTE2 = cinsiyet.Where(e => e.VALUE_ID == p.MATERIAL_ATTRIBUTE2_ID).Select(e => e.CODE).FirstOrDefault(),
                MATERIAL_ATTRIBUTE3_ID = p.MATERIAL_ATTRIBUTE3_ID,
                MATERIAL_ATTRIBUTE3 = malGrubu.Where(e => e.VALUE_ID == p.MATERIAL_ATTRIBUTE3_ID).Select(e => e.CODE).FirstOrDefault(),
                STORE_ID = p.STORE_ID,
                STORE = magaza.Where(s => s.ID == p.STORE_ID).Select(s => s.CODE).FirstOrDefault(),
                COMPANY_ID = magaza.Where(s => s.ID == p.STORE_ID).Select(s => s.COMPANY_ID).FirstOrDefault(),
                MAIN_SIZE = p.MAIN_SIZE,
                MIN_QTY = p.MIN_QTY
            }).ToArray();
        }

        /// <summary>
        /// Min-max limits with the codes the project's import reads: BR keys by merchandise group,
        /// colour, size and drop with the product in attribute 5; the others by source, gender and
        /// main group, with the product in attribute 4.
        /// </summary>
        public MINMAX_LIMIT_S[] getMinMaxLimitList()
        {
            // The project changes what the attributes hold. Under BR: attribute 1 is a merchandise
            // group name, 2 a colour code, 3 a size code, 4 a drop name, and the product comes
            // from attribute 5. Otherwise: 1, 2 and 3 are source, gender and main group names, and
            // attribute 4 holds the product id, shown as its code.
            var proje = getProject();
            bool br = proje == "BR";
            var a1 = getEnumDetail(br ? "MERCHGROUP" : "KAYNAK");
            var a2 = getEnumDetail("GENDER");
            var a3 = getEnumDetail("MAINGROUP");
            var a4 = getEnumDetail("DROPP");
            var renk = dpeSc.MATERIAL_COLOR.ToArray();
            var beden = dpeSc.MATERIAL_SIZE.ToArray();
            var magaza = dpeSc.STORE.ToArray();
            var sezon = dpeSc.SEASON.ToArray();
            var firma = dpeSc.COMPANY.ToArray();
            var urun = dpeSc.MATERIAL_PRODUCT.ToArray();
            var opt = dpeSc.MATERIAL_OPTION.ToArray();
            // The display name of an id in one enum list, or null when the list has no such value.
            Func<ENUM_DETAIL[], long?, string> ad = (liste, id) => liste.Where(e => e.VALUE_ID == id).Select(e => e.VALUE_DISPLAY).FirstOrDefault();
            return dpe.MINMAX_LIMIT.ToArray().Select(p =>
            {
                // u is null when the product id matches no product; PRODUCT_CODE, OPTION and SIZE
                // are then null.
                var u = urun.FirstOrDefault(x => x.ID == (br ? p.MATERIAL_ATTRIBUTE5_ID : p.MATERIAL_ATTRIBUTE4_ID));
                // m is null for an unknown store, leaving STORE_CODE and STORE null while STORE_ID
                // is kept.
                var m = magaza.FirstOrDefault(x => x.ID == p.STORE_ID);
                return new MINMAX_LIMIT_S
                {
                    ID = p.ID,
                    STORE_ID = p.STORE_ID,
                    STORE_CODE = m?.CODE,
                    STORE = m?.NAME,
                    COMPANY_ID = p.COMPANY_ID,
                    COMPANY = firma.Where(x => x.ID == p.COMPANY_ID).Select(x => x.CODE).FirstOrDefault(),
                    SEASON_ID = p.SEASON_ID,
                    SEASON = sezon.Where(x => x.ID == p.SEASON_ID).Select(x => x.CODE).FirstOrDefault(),
                    MATERIAL_ATTRIBUTE1_ID = p.MATERIAL_ATTRIBUTE1_ID,
                    MATERIAL_ATTRIBUTE1 = ad(a1, p.MATERIAL_ATTRIBUTE1_ID),
                    MATERIAL_ATTRIBUTE2_ID = p.MATERIAL_ATTRIBUTE2_ID,
                    MATERIAL_ATTRIBUTE2 = br ? renk.Where(x => x.ID == p.MATERIAL_ATTRIBUTE2_ID).Select(x => x.CODE).FirstOrDefault() : ad(a2, p.MATERIAL_ATTRIBUTE2_ID),
                    MATERIAL_ATTRIBUTE3_ID = p.MATERIAL_ATTRIBUTE3_ID,
                    MATERIAL_ATTRIBUTE3 = br ? beden.Where(x => x.ID == p.MATERIAL_ATTRIBUTE3_ID).Select(x => x.CODE).FirstOrDefault() : ad(a3, p.MATERIAL_ATTRIBUTE3_ID),
                    MATERIAL_ATTRIBUTE4_ID = p.MATERIAL_ATTRIBUTE4_ID,
                    MATERIAL_ATTRIBUTE4 = br ? ad(a4, p.MATERIAL_ATTRIBUTE4_ID) : u?.CODE,
                    MATERIAL_ATTRIBUTE5_ID = p.MATERIAL_ATTRIBUTE5_ID,
                    PRODUCT_CODE = u?.CODE,
                    OPTION = opt.Where(x => u != null && x.ID == u.OPTION_ID).Select(x => x.CODE).FirstOrDefault(),
                    SIZE = beden.Where(x => u != null && x.ID == u.SIZE_ID).Select(x => x.CODE).FirstOrDefault(),
                    MIN_QTY = p.MIN_QTY,
                    MAX_QTY = p.MAX_QTY
                };
            }).ToArray();
        }

        /// <summary>
        /// Fields are filled by minMaxAlanlari, the same copy the update uses; the ID is left to
        /// the store.
        /// </summary>
        public void insertMinMaxLimit(MINMAX_LIMIT_S item)
        {
            MINMAX_LIMIT limit = new MINMAX_LIMIT();
            try
            {
                minMaxAlanlari(limit, item);
                UOW.getRepository<MINMAX_LIMIT>().Add(limit);
                UOW.SaveChanges();
            }
            catch (Exception ex)
            {
                throw new FaultException(ex.Message);
            }
        }

        public void updateMinMaxLimit(MINMAX_LIMIT_S item)
        {
            try
            {
                // A missing id makes limit null, minMaxAlanlari then throws, and the client gets a
                // FaultException.
                MINMAX_LIMIT limit = UOW.getRepository<MINMAX_LIMIT>().SearchFor(x => x.ID == item.ID).FirstOrDefault();
                minMaxAlanlari(limit, item);
                UOW.SaveChanges();
            }
            catch (Exception ex)
            {
                throw new FaultException(ex.Message);
            }
        }

        public int deleteMinMaxLimit(MINMAX_LIMIT_S item)
        {
            try
            {
                // An unknown id leaves limit null, so Remove or the ID read throws and becomes a
                // FaultException.
                MINMAX_LIMIT limit = UOW.getRepository<MINMAX_LIMIT>().SearchFor(x => x.ID == item.ID).FirstOrDefault();
                UOW.getRepository<MINMAX_LIMIT>().Remove(limit);
                UOW.SaveChanges();
                return (int)limit.ID;
            }
            catch (Exception ex)
            {
                throw new FaultException(ex.Message);
            }
        }

        /// <summary>
        /// Copies every editable field, including both attribute 4 and attribute 5, so one method
        /// serves insert and update under either project's layout. A new column of the table has to
        /// be added here to be saved.
        /// </summary>
        private static void minMaxAlanlari(MINMAX_LIMIT limit, MINMAX_LIMIT_S item)
        {
            limit.STORE_ID = item.STORE_ID;
            limit.COMPANY_ID = item.COMPANY_ID;
            limit.SEASON_ID = item.SEASON_ID;
            limit.MATERIAL_ATTRIBUTE1_ID = item.MATERIAL_ATTRIBUTE1_ID;
            limit.MATERIAL_ATTRIBUTE2_ID = item.MATERIAL_ATTRIBUTE2_ID;
            limit.MATERIAL_ATTRIBUTE3_ID = item.MATERIAL_ATTRIBUTE3_ID;
            limit.MATERIAL_ATTRIBUTE4_ID = item.MATERIAL_ATTRIBUTE4_ID;
            limit.MATERIAL_ATTRIBUTE5_ID = item.MATERIAL_ATTRIBUTE5_ID;
            limit.MIN_QTY = item.MIN_QTY;
            limit.MAX_QTY = item.MAX_QTY;
        }

        /// <summary>
        /// The material size quantities of one season and company, with the names of their size and
        /// of the three enum values (main group, gender, store group) they are kept for.
        /// </summary>
        public MATERIAL_SIZE_PLN_S[] getMaterialSizePln(long season, long company)
        {
            // All enum values are loaded once. ad looks a value up by its master id and value id
            // together, because each row names its own three enum masters.
            var deger = dpeSc.ENUM_DETAIL.ToArray();
            var beden = dpeSc.MATERIAL_SIZE.ToArray();
            var anaBeden = dpeSc.MAIN_SIZE.ToArray();
            Func<long, long, string> ad = (master, value) => deger.Where(e => e.MASTER_ID == master && e.VALUE_ID == value).Select(e => e.VALUE_DISPLAY).FirstOrDefault();
            // Season code and company name are the same for every returned row, since the rows are
            // filtered by both ids, so they are read once.
            string sezon = dpeSc.SEASON.Where(p => p.ID == season).Select(p => p.CODE).FirstOrDefault();
            // Under ARF the company id is a brand (the BRAND enum's value, as getBrandList lists it).
            string firma = getProject() == "ARF"
                ? getEnumDetail("BRAND").Where(d => d.VALUE_ID == company).Select(d => d.VALUE_DISPLAY).FirstOrDefault()
                : dpeSc.COMPANY.Where(p => p.ID == company).Select(p => p.NAME).FirstOrDefault();
            // MAIN_SIZE is the main size entry matching the row's size, with its gender value
            // (ENUM_VALUE2) as attribute 2 and its main group value (ENUM_VALUE1) as attribute 3.
            return UOWSc.getRepository<MATERIAL_SIZE_QTY>().GetWhere(p => p.SEASON_ID == season && p.COMPANY_ID == company).ToArray().Select(p => new MATERIAL_SIZE_PLN_S
            {
                ID = p.ID,
                CODE = p.CODE,
                NAME = p.NAME,
                SEASON_ID = p.SEASON_ID,
                SEASON = sezon,
                COMPANY_ID = p.COMPANY_ID,
                COMPANY = firma,
                SIZE_ID = p.SIZE_ID,
                SIZE = beden.Where(b => b.ID == p.SIZE_ID).Select(b => b.CODE).FirstOrDefault(),
                ENUM_MASTER1_ID = p.ENUM_MASTER1_ID,
                ENUM_MASTER2_ID = p.ENUM_MASTER2_ID,
                ENUM_MASTER3_ID = p.ENUM_MASTER3_ID,
                ENUM_VALUE1_ID = p.ENUM_VALUE1_ID,
                ENUM_VALUE2_ID = p.ENUM_VALUE2_ID,
                ENUM_VALUE3_ID = p.ENUM_VALUE3_ID,
                MAINGROUP = ad(p.ENUM_MASTER1_ID, p.ENUM_VALUE1_ID),
                GENDER = ad(p.ENUM_MASTER2_ID, p.ENUM_VALUE2_ID),
                STORE_GROUP = ad(p.ENUM_MASTER3_ID, p.ENUM_VALUE3_ID),
                MIN_QTY = p.MIN_QTY,
                MAX_QTY = p.MAX_QTY,
                OPT_QTY = p.OPT_QTY,
                ORDER_VAL = p.ORDER_VAL,
                MAIN_SIZE = anaBeden.Where(a => a.SIZE_ID == p.SIZE_ID && a.MATERIAL_ATTRIBUTE2_ID == p.ENUM_VALUE2_ID && a.MATERIAL_ATTRIBUTE3_ID == p.ENUM_VALUE1_ID).Select(a => a.MAIN_SIZE1).FirstOrDefault()
            }).ToArray();
        }

        /// <summary>
        /// Writes the quantities of one edited pivot cell's row back.
        /// </summary>
        public void updateDgtMinMax(MATERIAL_SIZE_QTY_S item)
        {
            try
            {
                // Only the four quantities change. An unknown id leaves qty null, so the first
                // assignment throws and becomes a FaultException.
                MATERIAL_SIZE_QTY qty = UOWSc.getRepository<MATERIAL_SIZE_QTY>().SearchFor(x => x.ID == item.ID).FirstOrDefault();
                qty.MIN_QTY = item.MIN_QTY;
                qty.MAX_QTY = item.MAX_QTY;
                qty.OPT_QTY = item.OPT_QTY;
                qty.ORDER_VAL = item.ORDER_VAL;
                UOWSc.SaveChanges();
            }
            catch (Exception ex)
            {
                throw new FaultException(ex.Message);
            }
        }

        /// <summary>
        /// Reads the sheet the material size export writes (main group, gender, size, store group by
        /// name, then min, max and order) and sets the quantities of every stored row with that main
        /// group, gender, size and store group. A row naming an unknown value or no stored row is
        /// reported; nothing is written unless every row passes.
        /// </summary>
        public List<string> importMaterialSizeQty(object[][] xldata)
        {
            List<string> result = new List<string>();
            object[,] xls = To2DArray<object>(xldata);
            try
            {
                var deger = dpeSc.ENUM_DETAIL.ToArray();
                var beden = dpeSc.MATERIAL_SIZE.ToArray();
                // Every stored row is loaded once. bulunan keeps, for each sheet row index, the
                // stored rows it matches; index 0, the header, stays null.
                var satirlar = UOWSc.getRepository<MATERIAL_SIZE_QTY>().getAll().ToArray();
                var bulunan = new List<MATERIAL_SIZE_QTY>[xls.GetLength(0)];
                // True when the enum value given by the master and value ids has a display name
                // equal to the cell's text.
                Func<long, long, object, bool> ayni = (master, value, hucre) => deger.Any(e => e.MASTER_ID == master && e.VALUE_ID == value && e.VALUE_DISPLAY == Convert.ToString(hucre));
                int adet;
                for (int i = 1; i < xls.GetLength(0); i++)
                {
                    // Columns 4 to 6 (min, max, order) must each parse as int, with one error line
                    // per bad column.
                    for (int j = 4; j < 7; j++)
                        if (!int.TryParse(Convert.ToString(xls[i, j]), out adet))
                            result.Add(i + ". satırda hata! " + xls[0, j] + " sayı değil. (" + xls[i, j] + ")");
                    // Main group, gender and store group are matched by display name, and the size
                    // by its CODE. No season or company filter applies, so one sheet row matches,
                    // and later updates, stored rows of every season and company with that key.
                    bulunan[i] = satirlar.Where(p => ayni(p.ENUM_MASTER1_ID, p.ENUM_VALUE1_ID, xls[i, 0]) && ayni(p.ENUM_MASTER2_ID, p.ENUM_VALUE2_ID, xls[i, 1])
                        && beden.Any(b => b.ID == p.SIZE_ID && b.CODE == Convert.ToString(xls[i, 2])) && ayni(p.ENUM_MASTER3_ID, p.ENUM_VALUE3_ID, xls[i, 3])).ToList();
                    // A row that matches nothing adds one error line naming its four key cells.
                    if (bulunan[i].Count == 0)
                        result.Add(i + ". satırda hata! " + xls[i, 0] + " " + xls[i, 1] + " " + xls[i, 2] + " " + xls[i, 3] + " kayıtlı değil.");
                }

                if (result.Count == 0)
                {
                    result.Add("İçe aktarım başarılı.");
                    for (int i = 1; i < xls.GetLength(0); i++)
                        foreach (var s in bulunan[i])
                        {
                            // Each match is fetched again through the repository so that the
                            // change is tracked by UOWSc. OPT_QTY is not set by the import; only
                            // min, max and order are.
                            MATERIAL_SIZE_QTY qty = UOWSc.getRepository<MATERIAL_SIZE_QTY>().SearchFor(x => x.ID == s.ID).FirstOrDefault();
                            qty.MIN_QTY = Convert.ToInt32(xls[i, 4]);
                            qty.MAX_QTY = Convert.ToInt32(xls[i, 5]);
                            qty.ORDER_VAL = Convert.ToInt32(xls[i, 6]);
                        }
                    // One SaveChanges writes the new quantities of all sheet rows together.
                    UOWSc.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                // Console output plus a list holding only the exception text; the error lines and
                // the success line are dropped.
                Console.WriteLine(ex);
                result.Clear();
                result.Add(ex.ToString());
            }
            return result;
        }
    }
}
