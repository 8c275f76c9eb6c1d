using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using ControllerLib.Base;
using EltevanEntitiyLibrarySc;
using EltevanSurrogateLibrary;
using EltevanSurrogateLibrary.Dagitim;
using EltevanSurrogateLibrary.Envanter;
using EltevanSurrogateLibrary.Genel.Pivot;
using EltevanSurrogateLibrary.Material;

namespace ElroNor
{
    // The operations of the distribution screen: stock and stores by the screen's filters, a
    // distribution's header and lines, the ERP and WMS steps, the distribution import and the
    // definition lists the screen's filters show.
    public partial class DagitimOperasyonlariN : BaseDbControllerWithUser
    {
        // Filter field names that stand for another field of the stock row.
        private static readonly Dictionary<string, string> alanKarsiligi = new Dictionary<string, string>
        {
            { "SEASON", "SEASON_ID" }, { "SEZONKOD", "SEASON_ID" }, { "RENK", "COLOR_ID" }
        };

        /// <summary>
        /// The stock rows (stock above zero) that pass every filter: a list filter keeps the rows whose
        /// field is one of its ids (an empty list keeps all), a limit filter on the net stock compares it
        /// with its limit.
        /// </summary>
        public ENVANTER_GUNCEL[] getEnvanterGuncelFiltre(TableLinkFiltre[] tlf)
        {
            var optionlar = dpeSc.MATERIAL_OPTION.ToList();
            var magazalar = dpeSc.STORE.ToList();
            var urunler = dpeSc.MATERIAL_PRODUCT.ToList();
            var satirlar = (from s in dpe.INVENTORY.Where(s => s.INV > 0).ToList()
                            join p in urunler on s.PRODUCT_ID equals p.ID
                            let o = optionlar.FirstOrDefault(x => x.ID == p.OPTION_ID)
                            let m = magazalar.FirstOrDefault(x => x.DEFAULT_WH_ID == s.WH_ID)
                            select new ENVANTER_GUNCEL
                            {
                                envanter = s,
                                material = new MATERIAL_S
                                {
                                    PRODUCT_ID = p.ID, OPTION_ID = p.OPTION_ID, STYLE_ID = o?.STYLE_ID, COLOR_ID = o?.COLOR_ID, SIZE_ID = p.SIZE_ID,
                                    ATTRIBUTE1_ID = p.ATTRIBUTE1_ID, GENDER_ID = p.GENDER_ID, MAINGROUP_ID = p.MAINGROUP_ID, MATERIAL_CODE = p.CODE
                                },
                                WH_ID = s.WH_ID, STORE_WH_ID = s.WH_ID, STORE_ID = m?.ID, STYLE_ID = o?.STYLE_ID ?? 0,
                                REGION_ID = m?.REGION_ID, STORE_TYPE_ID = m?.STORETYPE_ID,
                                NET_MIKTAR = (int)(s.INV ?? 0)
                            }).ToList();
            foreach (var f in tlf ?? new TableLinkFiltre[0])
            {
                if (f.FIELD_NAME == null) continue;
                if (f.filtreList != null && f.filtreList.Length > 0)
                {
                    // A field the stock rows don't have leaves them as they are.
                    if (satirlar.Count > 0 && !alanVar(satirlar[0], f.FIELD_NAME)) continue;
                    satirlar = satirlar.Where(r => alanDegeri(r, f.FIELD_NAME) is long v && f.filtreList.Contains(v)).ToList();
                }
                else if ((f.FIELD_NAME == "NET_ENVANTER" || f.FIELD_NAME == "ADET" || f.FIELD_NAME == "SCALED_QTY") && f.limitBuyukKucuk != null)
                    satirlar = satirlar.Where(r => f.limitBuyukKucuk == "BUYUK" ? r.NET_MIKTAR > f.limitDeger : r.NET_MIKTAR >= f.limitDeger).ToList();
            }
            return satirlar.ToArray();
        }

        // The value of a field of the stock row: from the stock record, the product, or the row.
        private static object alanDegeri(ENVANTER_GUNCEL r, string alan)
        {
            if (alanKarsiligi.ContainsKey(alan)) alan = alanKarsiligi[alan];
            foreach (object o in new object[] { r.envanter, r.material, r })
            {
                var pi = o?.GetType().GetProperty(alan);
                if (pi != null)
                {
                    var v = pi.GetValue(o);
                    return v == null ? null : (object)Convert.ToInt64(v);
                }
            }
            return null;
        }

        private static bool alanVar(ENVANTER_GUNCEL r, string alan)
        {
            if (alanKarsiligi.ContainsKey(alan)) alan = alanKarsiligi[alan];
            return new object[] { r.envanter, r.material, r }.Any(o => o?.GetType().GetProperty(alan) != null);
        }

        /// <summary>
        /// The stock rows for a distribution from one warehouse to another: the same rows as
        /// getEnvanterGuncelFiltre.
        /// </summary>
        public ENVANTER_GUNCEL[] getEnvanterGuncelFiltreTrTo(TableLinkFiltre[] tlf) => getEnvanterGuncelFiltre(tlf);

        /// <summary>
        /// The stock rows by the filters with the season of the first row (0 when none).
        /// </summary>
        public ENVANTER_GUNCEL[] getKaynakEnvanterPo(out long sezon, TableLinkFiltre[] tlf, DagitimTipi dt, int po, bool asp)
        {
            var satirlar = getEnvanterGuncelFiltre(tlf);
            sezon = satirlar.Select(p => p.envanter.SEASON_ID ?? 0).FirstOrDefault();
            return satirlar;
        }

        /// <summary>
        /// The stock rows by the filters, for gathering orders.
        /// </summary>
        public ENVANTER_GUNCEL[] getSiparisToplama(TableLinkFiltre[] tlf) => getEnvanterGuncelFiltre(tlf);

        /// <summary>
        /// The open stores (shipping allowed) that pass every list filter on a store field.
        /// </summary>
        public RENVAREN_DGT_SUBE_S[] getDgtSubeList(TableLinkFiltre[] tlf)
        {
            var magazalar = dpeSc.STORE.Where(s => s.CLOSED == 0 && s.NOSHIPMENT == 0).ToList();
            foreach (var f in (tlf ?? new TableLinkFiltre[0]).Where(f => f.FIELD_NAME != null && f.filtreList != null && f.filtreList.Length > 0))
            {
                var pi = typeof(STORE).GetProperty(f.FIELD_NAME);
                if (pi != null)
                    magazalar = magazalar.Where(s => pi.GetValue(s) != null && f.filtreList.Contains(Convert.ToInt64(pi.GetValue(s)))).ToList();
            }
            var sirketler = dpeSc.COMPANY.ToList();
            return magazalar.Select(s => new RENVAREN_DGT_SUBE_S
            {
                ID = s.ID, CODE = s.CODE, SUBE_ADI = s.NAME, DEPO_DETAY_ID = s.DEFAULT_WH_ID, COMPANY_ID = s.COMPANY_ID,
                COMPANY = sirketler.Where(c => c.ID == s.COMPANY_ID).Select(c => c.NAME).FirstOrDefault(),
                STOREBRAND_ID = s.STOREBRAND_ID, REGION_ID = s.REGION_ID, STORETYPE_ID = s.STORETYPE_ID
            }).ToArray();
        }

        /// <summary>
        /// No table holds a plan due date, so there is nothing to update.
        /// </summary>
        public void updatePlanDueDate()
        {
        }

        public DST_MASTER getDstMaster(long id) => dpe.DST_MASTER.Where(p => p.ID == id).FirstOrDefault();

        /// <summary>
        /// The lines of a distribution with their product's option, style, colour, size, main group and
        /// the store codes of both warehouses.
        /// </summary>
        public DST_DETAIL_S[] getDstDetailList(long masterId)
        {
            var urunler = dpeSc.MATERIAL_PRODUCT.ToList();
            var optionlar = dpeSc.MATERIAL_OPTION.ToList();
            var magazalar = dpeSc.STORE.ToList();
            Func<long, string> magazaKodu = wh => magazalar.Where(m => m.DEFAULT_WH_ID == wh).Select(m => m.CODE).FirstOrDefault();
            return dpe.DST_DETAIL.Where(d => d.MASTER_ID == masterId).ToList().Select(d =>
            {
                var p = urunler.FirstOrDefault(x => x.ID == d.PRODUCT_ID);
                var o = optionlar.FirstOrDefault(x => x.ID == d.OPTION_ID);
                return new DST_DETAIL_S
                {
                    ID = d.ID, MASTER_ID = d.MASTER_ID, PRODUCT_ID = d.PRODUCT_ID, PRODUCT_CODE = p?.CODE,
                    SOURCE_WH_ID = d.SOURCE_WH_ID, TARGET_WH_ID = d.TARGET_WH_ID, SOURCE_STORE_CODE = magazaKodu(d.SOURCE_WH_ID), TARGET_STORE_CODE = magazaKodu(d.TARGET_WH_ID),
                    QTY = d.QTY, TARGET_REQ = d.REQ_QTY ?? 0, SOURCE_EXC = d.EXC_QTY ?? 0,
                    TARGET_INV = (int?)d.TARGET_INV, SOURCE_INV = (int?)d.SOURCE_INV, TARGET_SALES = (int?)d.TARGET_SALES, SOURCE_SALES = (int?)d.SOURCE_SALES,
                    TARGET_SHELF_LIFE = d.TARGET_SHELF_LIFE, SOURCE_SHELF_LIFE = d.SOURCE_SHELF_LIFE, TARGET_TREND = d.TARGET_TREND, SOURCE_TREND = d.SOURCE_TREND,
                    OPTION_ID = d.OPTION_ID, STYLE_ID = d.STYLE_ID ?? o?.STYLE_ID, COLOR_ID = o?.COLOR_ID, SIZE_ID = p?.SIZE_ID, MAINGROUP_ID = p?.MAINGROUP_ID,
                    SEASON_ID = d.SEASON_ID, DEL_QTY = d.DEL_QTY
                };
            }).ToArray();
        }

        /// <summary>
        /// Deletes the distribution lines with these ids; returns how many were deleted.
        /// </summary>
        public int deleteDstDetail(long[] ids)
        {
            var silinecek = dpe.DST_DETAIL.Where(d => ids.Contains(d.ID)).ToList();
            dpe.DST_DETAIL.RemoveRange(silinecek);
            dpe.SaveChanges();
            return silinecek.Count;
        }

        /// <summary>
        /// Marks the distribution as approved for the ERP, or takes the approval back.
        /// </summary>
        public void erpEntegrasyonOnay(long id, bool onay)
        {
            var baslik = dpe.DST_MASTER.Where(p => p.ID == id).FirstOrDefault();
            if (baslik == null)
                throw new FaultException("Dağıtım bulunamadı: " + id);
            baslik.ERP_ONAY = onay;
            dpe.SaveChanges();
        }

        /// <summary>
        /// The lines of an approved distribution with an amount above zero, as the ERP takes them.
        /// </summary>
        public RENVAREN_DGT_ERP_ENTEGRASYON_VIEW[] getErpEntegrasyonVeri(long id)
        {
            if (dpe.DST_MASTER.Where(p => p.ID == id && p.ERP_ONAY == true).FirstOrDefault() == null)
                return new RENVAREN_DGT_ERP_ENTEGRASYON_VIEW[0];
            return getDstDetailList(id).Where(d => d.QTY > 0).Select(d => new RENVAREN_DGT_ERP_ENTEGRASYON_VIEW
            {
                K_DEPO_ID = d.SOURCE_WH_ID, K_DEPO_CODE = d.SOURCE_STORE_CODE, H_DEPO_ID = d.TARGET_WH_ID, H_DEPO_CODE = d.TARGET_STORE_CODE,
                ITEM_ID = d.PRODUCT_CODE, MIKTAR = d.QTY
            }).ToArray();
        }

        /// <summary>
        /// The warehouses whose stock the WMS keeps: ID1 the warehouse, STRVAL1 its storage location,
        /// STRVAL2 its name.
        /// </summary>
        public GENERIC_SURROGATE[] getWmsList() =>
            dpeSc.WAREHOUSE.ToList().Select(w => new GENERIC_SURROGATE { ID1 = w.ID, STRVAL1 = w.LGORT, STRVAL2 = w.NAME }).ToArray();

        /// <summary>
        /// Takes the stock of one warehouse over from the WMS stock (WMS_STOCK). A new stock row gets
        /// its product's season and the single assortment.
        /// </summary>
        public void updateWmsWH(long whId)
        {
            var urunler = dpeSc.MATERIAL_PRODUCT.ToList();
            var optionlar = dpeSc.MATERIAL_OPTION.ToList();
            foreach (var w in dpe.WMS_STOCK.Where(w => w.WH_ID == whId).ToList())
            {
                var stok = dpe.INVENTORY.Where(s => s.WH_ID == w.WH_ID && s.PRODUCT_ID == w.PRODUCT_ID).FirstOrDefault();
                long? optionId = urunler.Where(p => p.ID == w.PRODUCT_ID).Select(p => p.OPTION_ID).FirstOrDefault();
                if (stok == null)
                    dpe.INVENTORY.Add(new INVENTORY
                    {
                        WH_ID = w.WH_ID, PRODUCT_ID = w.PRODUCT_ID, INV = w.QTY, ASORTI_ID = 1, ASORTI_DETAIL_ID = 1,
                        SEASON_ID = optionlar.Where(o => o.ID == optionId).Select(o => (long?)o.SEASON_ID).FirstOrDefault()
                    });
                else
                    stok.INV = w.QTY;
            }
            dpe.SaveChanges();
        }

        /// <summary>
        /// Takes the stock of every warehouse over from the WMS stock.
        /// </summary>
        public void updateWms()
        {
            foreach (long whId in dpe.WMS_STOCK.Select(w => w.WH_ID).Distinct().ToList())
                updateWmsWH(whId);
        }

        /// <summary>
        /// A distribution from a sheet whose header row names the columns SOURCE_STORE_CODE,
        /// TARGET_STORE_CODE, PRODUCT_CODE and QTY. A row whose store or product is not found, or whose
        /// amount is not a number above zero, is reported and not written; the other rows become the
        /// lines of one new distribution.
        /// </summary>
        public List<string> importDst(object[][] xldata)
        {
            List<string> msg = new List<string>();
            object[,] values = To2DArray(xldata);
            var baslik = Enumerable.Range(0, values.GetLength(1)).Select(j => Convert.ToString(values[0, j])).ToList();
            int[] sutun = new[] { "SOURCE_STORE_CODE", "TARGET_STORE_CODE", "PRODUCT_CODE", "QTY" }.Select(b => baslik.IndexOf(b)).ToArray();
            if (sutun.Contains(-1))
            {
                msg.Add("Başlık satırında SOURCE_STORE_CODE, TARGET_STORE_CODE, PRODUCT_CODE ve QTY olmalı.");
                return msg;
            }
            var magazalar = dpeSc.STORE.ToList();
            var urunler = dpeSc.MATERIAL_PRODUCT.ToList();
            var optionlar = dpeSc.MATERIAL_OPTION.ToList();
            var satirlar = new List<DST_DETAIL>();
            for (int i = 1; i < values.GetLength(0); i++)
            {
                var k = magazalar.FirstOrDefault(m => m.CODE == Convert.ToString(values[i, sutun[0]]));
                var h = magazalar.FirstOrDefault(m => m.CODE == Convert.ToString(values[i, sutun[1]]));
                var p = urunler.FirstOrDefault(u => u.CODE == Convert.ToString(values[i, sutun[2]]));
                bool sayi = int.TryParse(Convert.ToString(values[i, sutun[3]]), out int miktar);
                if (k?.DEFAULT_WH_ID == null || h?.DEFAULT_WH_ID == null || p == null || !sayi || miktar <= 0)
                {
                    msg.Add("Satır " + i + ": " + (k?.DEFAULT_WH_ID == null ? "kaynak mağaza bulunamadı" : h?.DEFAULT_WH_ID == null ? "hedef mağaza bulunamadı" : p == null ? "ürün bulunamadı" : "miktar hatalı"));
                    continue;
                }
                var o = optionlar.FirstOrDefault(x => x.ID == p.OPTION_ID);
                satirlar.Add(new DST_DETAIL
                {
                    PRODUCT_ID = p.ID, OPTION_ID = p.OPTION_ID ?? 0, STYLE_ID = o?.STYLE_ID, SEASON_ID = o?.SEASON_ID ?? 0,
                    SOURCE_WH_ID = k.DEFAULT_WH_ID.Value, TARGET_WH_ID = h.DEFAULT_WH_ID.Value, QTY = miktar
                });
            }
            if (satirlar.Count > 0)
            {
                var master = new DST_MASTER { USER_ID = user_id, REC_DATE = DateTime.Now };
                dpe.DST_MASTER.Add(master);
                dpe.SaveChanges();
                satirlar.ForEach(s => s.MASTER_ID = master.ID);
                dpe.DST_DETAIL.AddRange(satirlar);
                dpe.SaveChanges();
                msg.Add("Dağıtım " + master.ID + ": " + satirlar.Count + " satır aktarıldı.");
            }
            return msg;
        }

        /// <summary>
        /// The rows of a definition table for the screen's filter lists: ID1 the row's ID, STRVAL1 its
        /// CODE (or NAME). A name that is no table of the contexts gives no rows.
        /// </summary>
        public GENERIC_SURROGATE[] getTanimList(string tableName)
        {
            foreach (object db in new object[] { dpeSc, dpe })
            {
                var set = db.GetType().GetProperty(tableName ?? "")?.GetValue(db) as IQueryable;
                if (set == null) continue;
                var tip = set.ElementType;
                var id = tip.GetProperty("ID");
                var kod = tip.GetProperty("CODE") ?? tip.GetProperty("NAME");
                return set.Cast<object>().ToList().Select(r => new GENERIC_SURROGATE { ID1 = Convert.ToInt64(id.GetValue(r)), STRVAL1 = Convert.ToString(kod?.GetValue(r)) }).ToArray();
            }
            return new GENERIC_SURROGATE[0];
        }
    }
}
