/*
 * Serves the company's order summaries and distribution lines to the screens. It lists, deletes,
 * edits and imports ORDER_SUMM rows through the UOWSc repository, and reads codes and names from
 * dpeSc. A row's store is never stored: it is found as the store whose DEFAULT_WH_ID equals the
 * row's WH_ID, both when importing and when listing. importOrder converts the sheet with
 * To2DArray, validates every row before touching the repository, and then updates or adds orders
 * in one save. getDstExcel uses the same lookups to flatten one distribution's DST_DETAIL lines
 * for a sheet.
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
    public partial class DagitimOperasyonlariN : BaseDbControllerWithUser
    {
        /// <summary>
        /// The company's orders, one row per season, store and product; the store is the one whose
        /// default warehouse is the order's WH_ID.
        /// </summary>
        public ORDER_SUMM_S[] getOrderList(long companyid)
        {
            // Products and options are loaded once and searched in memory for every order. The
            // company, season, style, color, size and store names below are queried once per
            // order.
            var products = dpeSc.MATERIAL_PRODUCT.ToArray();
            var options = dpeSc.MATERIAL_OPTION.ToArray();
            var maingroups = getEnumDetail("MAINGROUP");
            var genders = getEnumDetail("GENDER");
            // ToArray loads the company's orders first, so the projection below runs in memory
            // against the arrays loaded above.
            return UOWSc.getRepository<ORDER_SUMM>().SearchFor(o => o.COMPANY_ID == companyid).ToArray().Select(o =>
            {
                MATERIAL_PRODUCT p = products.FirstOrDefault(x => x.ID == o.PRODUCT_ID);
                // When the order's product is not found, p is null and OPTION_ID compares as null,
                // so no option matches. Style, color, size, main group and gender then all come
                // out null.
                MATERIAL_OPTION op = options.FirstOrDefault(x => x.ID == p?.OPTION_ID);
                // For example, product 5 with option 9 (style 3, color 7) and size 2 gives styleId
                // 3, colorId 7 and sizeId 2. These ids feed the code lookups below.
                long? styleId = op?.STYLE_ID, colorId = op?.COLOR_ID, sizeId = p?.SIZE_ID;
                return new ORDER_SUMM_S
                {
                    ID = o.ID,
                    COMPANY_ID = o.COMPANY_ID,
                    COMPANY = dpeSc.COMPANY.Where(x => x.ID == o.COMPANY_ID).Select(x => x.CODE).FirstOrDefault(),
                    SEASON_ID = o.SEASON_ID ?? 0,
                    SEASON = dpeSc.SEASON.Where(x => x.ID == o.SEASON_ID).Select(x => x.CODE).FirstOrDefault(),
                    MAINGROUP = maingroups.Where(x => x.VALUE_ID == p?.MAINGROUP_ID).Select(x => x.VALUE_DISPLAY).FirstOrDefault(),
                    GENDER = genders.Where(x => x.VALUE_ID == p?.GENDER_ID).Select(x => x.VALUE_DISPLAY).FirstOrDefault(),
                    STYLE_ID = styleId,
                    STYLE_CODE = dpeSc.MATERIAL_STYLE.Where(x => x.ID == styleId).Select(x => x.CODE).FirstOrDefault(),
                    COLOR_CODE = dpeSc.MATERIAL_COLOR.Where(x => x.ID == colorId).Select(x => x.CODE).FirstOrDefault(),
                    SIZE_CODE = dpeSc.MATERIAL_SIZE.Where(x => x.ID == sizeId).Select(x => x.CODE).FirstOrDefault(),
                    WH_ID = o.WH_ID,
                    STORE = dpeSc.STORE.Where(x => x.DEFAULT_WH_ID == o.WH_ID).Select(x => x.NAME).FirstOrDefault(),
                    PRODUCT_ID = o.PRODUCT_ID,
                    ORDER_QTY = o.ORDER_QTY,
                    SHIP_QTY = o.SHIP_QTY
                };
            }).ToArray();
        }

        /// <summary>
        /// Deletes every order of the season.
        /// </summary>
        public void deleteOrderSumm(long seasonId)
        {
            // Any failure reaches the client as a FaultException carrying only the exception
            // message.
            try
            {
                var repo = UOWSc.getRepository<ORDER_SUMM>();
                // The matching orders are read into a list before any is removed. Nothing is
                // written until SaveChanges, so the whole season goes in a single save. A season
                // with no orders saves nothing.
                foreach (ORDER_SUMM o in repo.SearchFor(x => x.SEASON_ID == seasonId).ToList())
                    repo.Remove(o);
                UOWSc.SaveChanges();
            }
            catch (Exception ex)
            {
                throw new FaultException(ex.Message);
            }
        }

        /// <summary>
        /// Writes back the order quantity, the only field the screen edits.
        /// </summary>
        public void updateOrder(ORDER_SUMM_S item)
        {
            try
            {
                // If no order has item.ID, order is null, so the next line throws. That error
                // reaches the client as a FaultException.
                ORDER_SUMM order = UOWSc.getRepository<ORDER_SUMM>().SearchFor(x => x.ID == item.ID).FirstOrDefault();
                order.ORDER_QTY = item.ORDER_QTY;
                UOWSc.SaveChanges();
            }
            catch (Exception ex)
            {
                throw new FaultException(ex.Message);
            }
        }

        /// <summary>
        /// Imports the company's orders from a sheet with a header row and the columns brand (the
        /// company's code), season, model, color, size, store code and order quantity. Every row is
        /// checked first; only a sheet without errors is written, an order of the same season, store
        /// and product getting the new quantity. On any exception the list holds just its text.
        /// </summary>
        public List<string> importOrder(object[][] xldata, long companyid)
        {
            List<string> result = new List<string>();
            // Row 0 is the header; rows shorter than the widest row are padded with null cells.
            object[,] xls = To2DArray<object>(xldata);
            try
            {
                // If companyid has no company, company is null. Convert.ToString never returns
                // null, so the brand check then fails on every row.
                string company = dpeSc.COMPANY.Where(c => c.ID == companyid).Select(c => c.CODE).FirstOrDefault();
                var seasons = dpeSc.SEASON.ToArray();
                var styles = dpeSc.MATERIAL_STYLE.ToArray();
                var colors = dpeSc.MATERIAL_COLOR.ToArray();
                var sizes = dpeSc.MATERIAL_SIZE.ToArray();
                var options = dpeSc.MATERIAL_OPTION.ToArray();
                var products = dpeSc.MATERIAL_PRODUCT.ToArray();
                var stores = dpeSc.STORE.ToArray();
                List<ORDER_SUMM> newData = new List<ORDER_SUMM>();

                // Starts at 1 to skip the header. The i in each message is this grid index, so the
                // first data row is reported as 1.
                for (int i = 1; i < xls.GetLength(0); i++)
                {
                    // Reads exactly seven cells per row. A sheet with fewer columns throws here,
                    // and the catch block then returns only the exception text.
                    string[] row = Enumerable.Range(0, 7).Select(j => Convert.ToString(xls[i, j])).ToArray();
                    // The message count before this row is recorded, so a later comparison can
                    // tell whether this row added any error.
                    int hataSayisi = result.Count;
                    // Adds a "not registered" message naming column j's header cell and the row's
                    // value. All failed checks of a row are reported, not just the first.
                    Action<int> kayitsiz = j => result.Add(i + ". satırda hata! " + xls[0, j] + " kayıtlı değil. (" + row[j] + ")");
                    if (company != row[0]) kayitsiz(0);
                    SEASON season = seasons.FirstOrDefault(x => x.CODE == row[1]);
                    if (season == null) kayitsiz(1);
                    MATERIAL_STYLE style = styles.FirstOrDefault(x => x.CODE == row[2]);
                    if (style == null) kayitsiz(2);
                    MATERIAL_COLOR color = colors.FirstOrDefault(x => x.CODE == row[3]);
                    if (color == null) kayitsiz(3);
                    MATERIAL_SIZE size = sizes.FirstOrDefault(x => x.CODE == row[4]);
                    if (size == null) kayitsiz(4);
                    STORE store = stores.FirstOrDefault(x => x.CODE == row[5]);
                    if (store == null) kayitsiz(5);
                    int qty;
                    if (!int.TryParse(row[6], out qty))
                        result.Add(i + ". satırda hata! " + xls[0, 6] + " sayı değil. (" + row[6] + ")");
                    // Skips the product lookup when any check failed, because season, style,
                    // color, size or store may be null at that point.
                    if (result.Count > hataSayisi)
                        continue;
                    // The product must have this size and belong to an option of this style and
                    // color. The first such product is taken.
                    MATERIAL_PRODUCT product = products.FirstOrDefault(p => p.SIZE_ID == size.ID
                        && options.Any(o => o.ID == p.OPTION_ID && o.STYLE_ID == style.ID && o.COLOR_ID == color.ID));
                    if (product == null)
                    {
                        result.Add(i + ". satırda hata! Ürün kayıtlı değil. (" + row[2] + " " + row[3] + " " + row[4] + ")");
                        continue;
                    }
                    // The store is stored as its DEFAULT_WH_ID, which getOrderList maps back to
                    // the store. SHIP_QTY is left unset.
                    newData.Add(new ORDER_SUMM { COMPANY_ID = companyid, SEASON_ID = season.ID, WH_ID = store.DEFAULT_WH_ID, PRODUCT_ID = product.ID, ORDER_QTY = qty });
                }

                // A single bad row blocks the whole import; without errors, every collected row is
                // written.
                if (result.Count == 0)
                {
                    result.Add("İçe aktarım başarılı.");
                    var repo = UOWSc.getRepository<ORDER_SUMM>();
                    foreach (ORDER_SUMM d in newData)
                    {
                        // An order with the same company, season, warehouse and product gets the
                        // new quantity; otherwise the new row is added.
                        ORDER_SUMM old = repo.SearchFor(x => x.COMPANY_ID == d.COMPANY_ID && x.SEASON_ID == d.SEASON_ID && x.WH_ID == d.WH_ID && x.PRODUCT_ID == d.PRODUCT_ID).FirstOrDefault();
                        if (old != null)
                            old.ORDER_QTY = d.ORDER_QTY;
                        else
                            repo.Add(d);
                    }
                    UOWSc.SaveChanges();
                    // The count covers every imported row, whether it updated an order or added
                    // one.
                    result.Add(newData.Count + " sipariş satırı aktarıldı.");
                }
            }
            catch (Exception ex)
            {
                // The success message is added before SaveChanges. Clearing the list keeps a
                // failed save from also reporting success.
                Console.WriteLine(ex);
                result.Clear();
                result.Add(ex.ToString());
            }
            return result;
        }

        /// <summary>
        /// The lines of distribution dstId for the transfer sheet: source store code and name,
        /// target store code and name, product group, model, color, size and quantity.
        /// </summary>
        public GENERIC_SURROGATE[] getDstExcel(int tip, long dstId)
        {
            // Stores are loaded once; each line's source and target store are the stores whose
            // default warehouse matches.
            var stores = dpeSc.STORE.ToArray();
            var maingroups = getEnumDetail("MAINGROUP");
            // Selects the lines of distribution dstId, loads them, then builds each sheet row in
            // memory.
            return dpeSc.DST_DETAIL.Where(d => d.MASTER_ID == dstId).ToArray().Select(d =>
            {
                STORE source = stores.FirstOrDefault(s => s.DEFAULT_WH_ID == d.SOURCE_WH_ID);
                STORE target = stores.FirstOrDefault(s => s.DEFAULT_WH_ID == d.TARGET_WH_ID);
                // Size comes from the line's product, while style and color come from the line's
                // own OPTION_ID, not from the product's option.
                MATERIAL_PRODUCT p = dpeSc.MATERIAL_PRODUCT.FirstOrDefault(x => x.ID == d.PRODUCT_ID);
                MATERIAL_OPTION op = dpeSc.MATERIAL_OPTION.FirstOrDefault(x => x.ID == d.OPTION_ID);
                long? styleId = op?.STYLE_ID, colorId = op?.COLOR_ID, sizeId = p?.SIZE_ID;
                // An unknown warehouse, product or option leaves the matching cells null instead
                // of dropping the line.
                return new GENERIC_SURROGATE
                {
                    STRVAL1 = source?.CODE,
                    STRVAL2 = source?.NAME,
                    STRVAL3 = target?.CODE,
                    STRVAL4 = target?.NAME,
                    STRVAL5 = maingroups.Where(x => x.VALUE_ID == p?.MAINGROUP_ID).Select(x => x.VALUE_DISPLAY).FirstOrDefault(),
                    STRVAL6 = dpeSc.MATERIAL_STYLE.Where(x => x.ID == styleId).Select(x => x.CODE).FirstOrDefault(),
                    STRVAL7 = dpeSc.MATERIAL_COLOR.Where(x => x.ID == colorId).Select(x => x.CODE).FirstOrDefault(),
                    STRVAL8 = dpeSc.MATERIAL_SIZE.Where(x => x.ID == sizeId).Select(x => x.CODE).FirstOrDefault(),
                    INTVAL1 = d.QTY
                };
            }).ToArray();
        }
    }
}
