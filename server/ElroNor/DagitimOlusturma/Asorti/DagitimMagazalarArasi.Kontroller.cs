/*
 * Adjusts the detail lines of a store-to-store distribution, working on state shared across the
 * partial class: the `insertDetay` line list, the `kaynaklar` sources and `hedefler` targets with
 * their mutable `NET_MIKTAR`, the `dpe` context and the `insertBaslik` header. `minmaxKontrol`
 * writes `MIN_QTY`/`MAX_QTY` on targets from limit rows. `minDagit` moves stock one unit at a time
 * to targets below their minimum, then merges the lines it produced. `koliKontrol` rounds line
 * quantities up to parcel-limit multiples, taking each added unit from source stock.
 * `tekAsortileriEkle` hands the header ID to a stored procedure.
 */
using System;
using System.Data.Entity;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Linq.Dynamic;
using System.ServiceModel;
using System.Transactions;
using EltevanEntitiyLibrarySc;
using EltevanSurrogateLibrary;
using EltevanSurrogateLibrary.Dagitim;
using EltevanSurrogateLibrary.Envanter;
using EltevanSurrogateLibrary.Genel.Pivot;
using File = System.IO.File;


namespace ElroNor.DagitimOlusturma.Asorti
{
    public partial class DagitimMagazalarArasi : DagitimAsortiBase
    {
        /// <summary>
        /// Raises each line's QTY until it divides evenly by the parcel limit found for its
        /// product's attributes, as long as the source warehouse still has net stock.
        /// </summary>
        public void koliKontrol()
        {
            Console.WriteLine("Koli Kontrol");
            // Only `mpDefList` entries whose ID5, ID6 and ID4 match a `PARCEL_LIMIT` row get an
            // entry here. The limit quantity is carried in INTVAL1, keyed by those three
            // attributes.
            var koli = (from m in mpDefList
                        join l in dpe.PARCEL_LIMIT on new { 
                            id1 = m.ID5.Value, id2 = m.ID6.Value, id3 = m.ID4.Value 
                        } equals new
                        {
                            id1 = l.MATERIAL_ATTRIBUTE1_ID,
                            id2 = l.MATERIAL_ATTRIBUTE2_ID,
                            id3 = l.MATERIAL_ATTRIBUTE3_ID
                        }
                        select new GENERIC_SURROGATE
                        {
                            ID1 = m.ID5,
                            ID2 = m.ID6,
                            ID3 = m.ID4,
                            INTVAL1 = l.QTY
                        }).ToList();
            
            foreach (var skuId in insertDetay.Select(p=>p.PRODUCT_ID).Distinct())
            {
                bool artim = true;
                // Each pass adds at most one unit to each line, so passes repeat until no line
                // grows. Example: QTY 7 with limit 6 grows to 8, 9, … 12 over five passes, if the
                // source allows.
                while (artim)
                {
                    artim = false;
                    // Lines with the largest REQ_QTY go first within a pass, so they take the last
                    // units when a shared source runs short.
                    foreach (var item in insertDetay.Where(x => x.PRODUCT_ID == skuId).OrderByDescending(x => x.REQ_QTY))
                    {
                        var mpitem = mpDefList.Where(p => p.ID3 == item.PRODUCT_ID).FirstOrDefault();
                        var kolitem = koli.Where(p => p.ID1 == mpitem.ID5 && p.ID2 == mpitem.ID6 && p.ID3 == mpitem.ID4).FirstOrDefault();
                        if (kolitem != null)
                        {
                            //koli limitini bölmekle limitin katı ise 
                            int bol = item.QTY;
                            int kalan;
                            // A null limit counts as 1, which always leaves remainder 0, so such
                            // lines are never raised. Example: 7 divided by 6 leaves remainder 1,
                            // so one unit is added.
                            Math.DivRem(bol, kolitem.INTVAL1 ?? 1, out kalan);
                            if (kalan > 0)
                            {
                                // Takes the source with the most net stock for this product in the
                                // line's own source warehouse. Lowering its NET_MIKTAR keeps later
                                // passes from over-drawing it.
                                var kaynak = kaynaklar.Where(p => p.envanter.WH_ID == item.SOURCE_WH_ID && p.material.PRODUCT_ID == item.PRODUCT_ID).OrderByDescending(p => p.NET_MIKTAR).FirstOrDefault();
                                if (kaynak.NET_MIKTAR > 0)
                                {
                                    item.QTY += 1;
                                    kaynak.NET_MIKTAR -= 1;
                                    artim = true;
                                    Console.WriteLine("Koli limitine ulaşmak için" + item.QTY.ToString() + " adet ürün eklendi.");
                                }
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Sets MIN_QTY and MAX_QTY on every target, with rules that depend on the project code in
        /// `prj`. Targets keep their values for any other code.
        /// </summary>
        public void minmaxKontrol()
        {
            Console.WriteLine("MinMax Kontrol");
            // The whole limit table is read once, so every lookup below runs in memory.
            var minmax = dpe.MINMAX_LIMIT.Select(p => p).ToList();
            // A product-specific row is tried first. If none exists, a row matching the material's
            // attribute, gender and main group for the same store is used.
            if (prj == "RENRIREX")
            {
                foreach (var hitem in hedefler)
                {
                    //ilk olarak ürün spesefik kontrol yapılır
                    var minmaxitem =
                        minmax.Where(
                            p =>
                            p.MATERIAL_ATTRIBUTE4_ID == hitem.envanter.PRODUCT_ID
                               && p.STORE_ID == hitem.STORE_ID).FirstOrDefault();
                    if (minmaxitem != null)
                    {
                        hitem.MIN_QTY = minmaxitem.MIN_QTY;
                        hitem.MAX_QTY = minmaxitem.MAX_QTY;
                    }
                    else
                    {
                        //atrribute attrbute miktarları aranır
                         minmaxitem =
                            minmax.Where(
                            p => p.MATERIAL_ATTRIBUTE1_ID == hitem.material.ATTRIBUTE1_ID 
                                && p.MATERIAL_ATTRIBUTE2_ID == hitem.material.GENDER_ID
                                && p.MATERIAL_ATTRIBUTE3_ID == hitem.material.MAINGROUP_ID
                            && p.STORE_ID == hitem.STORE_ID).FirstOrDefault();
                        if (minmaxitem != null)
                        {
                            hitem.MIN_QTY = minmaxitem.MIN_QTY;
                            hitem.MAX_QTY = minmaxitem.MAX_QTY;
                        }
                        else
                        {
                            // With no matching row the limits become 0. Then only a negative
                            // NET_MIKTAR passes `minDagit`'s `NET_MIKTAR < MIN_QTY` filter.
                            hitem.MIN_QTY = 0;
                            hitem.MAX_QTY = 0;
                        }
                    }
                    
                }
            }
            if (prj == "BR")
            {
                // Same two-step lookup, but the product ID is matched against attribute 5 and the
                // fallback uses merch group, colour and size.
                foreach (var hitem in hedefler)
                {
                    //ilk olarak ürün spesefik kontrol yapılır
                    var minmaxitem =
                        minmax.Where(
                            p =>
                            p.MATERIAL_ATTRIBUTE5_ID == hitem.envanter.PRODUCT_ID
                               && p.STORE_ID == hitem.STORE_ID).FirstOrDefault();
                    if (minmaxitem != null)
                    {
                        hitem.MIN_QTY = minmaxitem.MIN_QTY;
                        hitem.MAX_QTY = minmaxitem.MAX_QTY;
                    }
                    else
                    {
                        //atrribute attrbute miktarları aranır
                        minmaxitem =
                           minmax.Where(
                           p => p.MATERIAL_ATTRIBUTE1_ID == hitem.material.MERCHGROUP_ID
                               && p.MATERIAL_ATTRIBUTE2_ID == hitem.material.COLOR_ID
                               && p.MATERIAL_ATTRIBUTE3_ID == hitem.material.SIZE_ID
                               && (p.MATERIAL_ATTRIBUTE4_ID == 1 || p.MATERIAL_ATTRIBUTE4_ID == hitem.material.DROP_ID)
                               && p.STORE_ID == hitem.STORE_ID).FirstOrDefault();
                        if (minmaxitem != null)
                        {
                            hitem.MIN_QTY = minmaxitem.MIN_QTY;
                            hitem.MAX_QTY = minmaxitem.MAX_QTY;
                        }
                        else
                        {
                            hitem.MIN_QTY = 0;
                            hitem.MAX_QTY = 0;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Runs the stored procedure for the current header, so `insertBaslik.ID` must already be
        /// set. It then saves any changes still pending in `dpe`.
        /// </summary>
        public void tekAsortileriEkle()
        {
            try
            {
                dpe.Database.ExecuteSqlCommand("exec RENVAREN_DGT_INSERT @dgt = {0}", insertBaslik.ID);
                dpe.SaveChanges();
            }
            catch (Exception ex)
            {
                // Callers get only the message text inside a `FaultException`; the original
                // exception type and stack are not passed on.
                throw (new FaultException(ex.Message));
            }

             
        }
        /// <summary>
        /// The `kaynaklar` and `hedefler` parameters hide the class members of the same names.
        /// Source stock changed here is the stock in the arrays passed in.
        /// </summary>
        private void minDagit(ENVANTER_GUNCEL[] kaynaklar,ENVANTER_GUNCEL[] hedefler ,long optionId)
        {
            foreach (var skuId in hedefler.Where(s => s.NET_MIKTAR < s.MIN_QTY).Select(p => p.envanter.PRODUCT_ID).Distinct())
            {
                bool artim = true;
                while (artim)
                {
                    artim = false;
                    // This filter runs again on every pass. NET_MIKTAR and MIN_QTY of the targets
                    // are not changed in this loop, so a target that took a unit stays in the
                    // list. The loop ends when the capacity check below or the sources stop
                    // any further line from being added.
                    foreach(var hedef in hedefler.Where(s=>s.envanter.PRODUCT_ID == skuId && s.NET_MIKTAR < s.MIN_QTY)){
                        // The formula filter does not depend on `hedef`, so every target gets the
                        // same ceiling. This is the first matching value cast to int.
                        int forminmax = (int)de.hedefFormuller.Where(p => p.tableLink == "MINMAX_DE" && p.var.StartsWith("MNM")).Select(p => p.deFormulHesaped).FirstOrDefault();
                        // A store warehouse with no plan row gets capacity 0, which caps the
                        // ceiling at 0 and skips the target.
                        int storeKapasite = pln.Where(p => p.STORE_WH_ID == hedef.STORE_WH_ID).Select(p => p.APLC_RESERVE).DefaultIfEmpty(0).FirstOrDefault().Value;
                        if (forminmax > storeKapasite)
                            forminmax = storeKapasite;
                        //önce sadece minumum miktarı getirsin aksi halde gereksiz sevk oluyor.
                        int minmax = forminmax - hedef.NET_MIKTAR;
                        if (minmax <= 0)
                        {
                            continue;
                        }
                        // The gap is replaced by 1, so each target receives at most one unit per
                        // pass. Stock is therefore spread across all targets below their minimum
                        // instead of filling one target first.
                        minmax = 1;
                        foreach (var source in kaynaklar.Where(s=>s.NET_MIKTAR> 0 && s.envanter.PRODUCT_ID == skuId))
                        {
                            if (source.envanter.WH_ID == hedef.envanter.WH_ID)
                                continue;
                            if (source.NET_MIKTAR <= 0)
                                continue;
                            // Adds up lines already headed to this target warehouse for every
                            // product, not only this SKU.
                            int seciliMiktar = insertDetay.Where(p => p.TARGET_WH_ID == hedef.envanter.WH_ID).Sum(p=>p.QTY);
                            // Example: NET 5, one unit, 2 already selected gives 8, not over 8, so
                            // it is sent. On the next pass 3 are selected, 9 exceeds 8, and the
                            // target is skipped.
                            if (hedef.NET_MIKTAR + minmax + seciliMiktar > forminmax)
                            {
                                continue;
                            }
                            //kaynakta stok miktarı ihtiyacımız olandan fazlaysa minimum kadarını gönder
                            int gonder = 0;
                            // The sources are already filtered to positive stock and `minmax` is 1
                            // here, so `gonder` is always 1.
                            if (minmax < source.NET_MIKTAR)
                                gonder = minmax;
                            else
                                gonder = source.NET_MIKTAR;
                            
                            source.NET_MIKTAR -= gonder;
                            minmax = minmax - gonder;
                            var item = new DST_DETAIL()
                            {
                                MASTER_ID = insertBaslik.ID,
                                PRODUCT_ID = Convert.ToInt32(skuId),
                                OPTION_ID = optionId,         
                                SOURCE_WH_ID = Convert.ToInt32(source.envanter.WH_ID),
                                TARGET_WH_ID = Convert.ToInt32(hedef.envanter.WH_ID),
                                QTY = gonder,
                                ASORTI_ID = source.envanter.ASORTI_ID,
                                ASORTI_DETAIL_ID = source.envanter.ASORTI_DETAIL_ID ?? 1,//ilk id bulunmayan değerler olduğundan 1' alıyoruz
                                SEASON_ID =source.envanter.SEASON_ID ?? 1
                            };
                            insertDetay.Add(item);
                            artim = true;
                            Console.WriteLine("Depo ID:{0} Çıkan {1}  Hedef ID:{2}  Depoda Kalan:{3} borckalan:{4} RENVAREN_DGT_DETAY id={5}", source.envanter.WH_ID, gonder, hedef.envanter.WH_ID, source.NET_MIKTAR, minmax,item.ID);

                            // Once the single unit is placed, the search over sources stops for
                            // this target until the next pass.
                            if (minmax == 0)
                                break;
                        }
                    }
                }
            }
            // Merges the many one-unit lines, and any earlier lines with the same keys, into one
            // line per key with QTY summed. Only the grouped fields and QTY are copied into the
            // new objects.
            insertDetay = insertDetay.GroupBy(s => new
            {
                s.MASTER_ID,
                s.PRODUCT_ID,
                s.OPTION_ID,
                s.SOURCE_WH_ID,
                s.TARGET_WH_ID,
                s.ASORTI_ID,
                s.ASORTI_DETAIL_ID,
                s.SEASON_ID,
                s.CorespondingExitID
            }).Select(s => new DST_DETAIL { MASTER_ID = s.Key.MASTER_ID, PRODUCT_ID = s.Key.PRODUCT_ID, OPTION_ID = s.Key.OPTION_ID, 
                SOURCE_WH_ID = s.Key.SOURCE_WH_ID, TARGET_WH_ID = s.Key.TARGET_WH_ID, QTY = s.Sum(q => q.QTY), ASORTI_ID = s.Key.ASORTI_ID, 
                ASORTI_DETAIL_ID = s.Key.ASORTI_DETAIL_ID, SEASON_ID = s.Key.SEASON_ID , CorespondingExitID = s.Key.CorespondingExitID}).ToList();

        }
    }
}
