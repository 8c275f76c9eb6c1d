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
        /// The first enum of the store capacities: product type in the MNS project, gender otherwise
        /// (as the screen shows it); the second is the main group.
        /// </summary>
        private ENUM_DETAIL[] kapasiteEnum1()
        {
            return getEnumDetail(getProject() == "MNS" ? "PRODUCTTYPE" : "GENDER");
        }

        /// <summary>
        /// The physical capacities of the stores: product and option quantities per store, first
        /// enum and main group.
        /// </summary>
        public STR_PHYSICAL_CPC_S[] getStrPhysicalCpc()
        {
            var enum1 = kapasiteEnum1();
            var enum2 = getEnumDetail("MAINGROUP");
            var stores = dpeSc.STORE.ToArray();
            return UOWSc.getRepository<STR_PHYSICAL_CPC>().getAll().ToArray().Select(c => new STR_PHYSICAL_CPC_S
            {
                ID = c.ID,
                MASTER_ID = c.MASTER_ID,
                STORE_ID = c.STORE_ID,
                STORE = stores.Where(s => s.ID == c.STORE_ID).Select(s => s.NAME).FirstOrDefault(),
                MATERIAL_ENUM1_VALUE_ID = c.MATERIAL_ENUM1_VALUE_ID,
                MATERIAL_ENUM1_VALUE_DISPLAY = enum1.Where(e => e.VALUE_ID == c.MATERIAL_ENUM1_VALUE_ID).Select(e => e.VALUE_DISPLAY).FirstOrDefault(),
                MATERIAL_ENUM2_VALUE_ID = c.MATERIAL_ENUM2_VALUE_ID,
                MATERIAL_ENUM2_VALUE_DISPLAY = enum2.Where(e => e.VALUE_ID == c.MATERIAL_ENUM2_VALUE_ID).Select(e => e.VALUE_DISPLAY).FirstOrDefault(),
                PRODUCT_QTY = c.PRODUCT_QTY,
                OPTION_QTY = c.OPTION_QTY
            }).ToArray();
        }

        /// <summary>
        /// Writes back the two quantities; store and enums are not changed from the screen.
        /// </summary>
        public void updateStrPhysicalCpc(STR_PHYSICAL_CPC_S item)
        {
            try
            {
                STR_PHYSICAL_CPC c = UOWSc.getRepository<STR_PHYSICAL_CPC>().SearchFor(x => x.ID == item.ID).FirstOrDefault();
                c.PRODUCT_QTY = item.PRODUCT_QTY;
                c.OPTION_QTY = item.OPTION_QTY;
                UOWSc.SaveChanges();
            }
            catch (Exception ex)
            {
                throw new FaultException(ex.Message);
            }
        }

        /// <summary>
        /// Imports capacities from a sheet with a header row and the columns store code, first enum
        /// code, main group code, product quantity and option quantity. Every row is checked first;
        /// only a sheet without errors is written, an existing store/enum combination getting the
        /// new quantities. On any exception the list holds just its text.
        /// </summary>
        public List<string> importStrCapacity(object[][] xldata)
        {
            List<string> result = new List<string>();
            object[,] xls = To2DArray<object>(xldata);
            try
            {
                var enum1 = kapasiteEnum1();
                var enum2 = getEnumDetail("MAINGROUP");
                var stores = dpeSc.STORE.ToArray();
                List<STR_PHYSICAL_CPC> newData = new List<STR_PHYSICAL_CPC>();
                for (int i = 1; i < xls.GetLength(0); i++)
                {
                    string[] row = Enumerable.Range(0, 5).Select(j => Convert.ToString(xls[i, j])).ToArray();
                    int hataSayisi = result.Count;
                    STORE store = stores.FirstOrDefault(s => s.CODE == row[0]);
                    ENUM_DETAIL e1 = enum1.FirstOrDefault(e => e.CODE == row[1]);
                    ENUM_DETAIL e2 = enum2.FirstOrDefault(e => e.CODE == row[2]);
                    if (store == null) result.Add(i + ". satırda hata! " + xls[0, 0] + " kayıtlı değil. (" + row[0] + ")");
                    if (e1 == null) result.Add(i + ". satırda hata! " + xls[0, 1] + " kayıtlı değil. (" + row[1] + ")");
                    if (e2 == null) result.Add(i + ". satırda hata! " + xls[0, 2] + " kayıtlı değil. (" + row[2] + ")");
                    int productQty, optionQty;
                    if (!int.TryParse(row[3], out productQty)) result.Add(i + ". satırda hata! " + xls[0, 3] + " sayı değil. (" + row[3] + ")");
                    if (!int.TryParse(row[4], out optionQty)) result.Add(i + ". satırda hata! " + xls[0, 4] + " sayı değil. (" + row[4] + ")");
                    if (result.Count == hataSayisi)
                        newData.Add(new STR_PHYSICAL_CPC { STORE_ID = store.ID, MATERIAL_ENUM1_VALUE_ID = e1.VALUE_ID, MATERIAL_ENUM2_VALUE_ID = e2.VALUE_ID, PRODUCT_QTY = productQty, OPTION_QTY = optionQty });
                }

                if (result.Count == 0)
                {
                    result.Add("İçe aktarım başarılı.");
                    var repo = UOWSc.getRepository<STR_PHYSICAL_CPC>();
                    foreach (STR_PHYSICAL_CPC d in newData)
                    {
                        STR_PHYSICAL_CPC old = repo.SearchFor(x => x.STORE_ID == d.STORE_ID && x.MATERIAL_ENUM1_VALUE_ID == d.MATERIAL_ENUM1_VALUE_ID && x.MATERIAL_ENUM2_VALUE_ID == d.MATERIAL_ENUM2_VALUE_ID).FirstOrDefault();
                        if (old == null)
                            repo.Add(d);
                        else
                        {
                            old.PRODUCT_QTY = d.PRODUCT_QTY;
                            old.OPTION_QTY = d.OPTION_QTY;
                        }
                    }
                    UOWSc.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                result.Clear();
                result.Add(ex.ToString());
            }
            return result;
        }
    }
}
