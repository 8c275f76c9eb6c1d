/*
 * Computes a need quantity for the target inventory rows of each product and then moves stock from
 * source rows to those targets, recording each move as a DST_DETAIL in insertDetay. The method
 * first fills IHT_MIKTAR on the targets from coverage, trend and shelf-life factors and plan
 * bounds. It then adds a zero-quantity pairing row for every source/target combination. Finally it
 * runs repeated passes that hand out source NET_MIKTAR until needs are met or a pass moves
 * nothing. The passed rows are changed in place, and insertDetay, insertBaslik and mn.NOTES are
 * shared with the rest of the partial class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic;
using CydeMex;
using EltevanSurrogateLibrary.Genel;
using EltevanEntitiyLibrarySc;
using ElroNor.DBL;
using EltevanSurrogateLibrary.Material;
using EltevanSurrogateLibrary.Envanter;
using EltevanEntityLibrary;
using System.Data.SqlClient;
using System.Data;
using EltevanSurrogateLibrary.Dagitim;
using System.Data.Entity.Infrastructure;

using ControllerLib;


namespace ElroNor.DagitimOlusturma.Asorti
{
    public partial class DagitimMagazalarArasi : DagitimAsortiBase
    {
        /// <summary>
        /// k holds the source rows and h the target rows, and both are updated in place. Sorting
        /// later reassigns only the local h, so the caller's array keeps its order while its rows
        /// still change. Products whose STYLE_ID equals styleId are skipped, and only products that
        /// have a target row in RHedefMagazaId are processed.
        /// </summary>
        private void ihtDagitARF(ENVANTER_GUNCEL[] k, ENVANTER_GUNCEL[] h, long optionId, long styleId)
        {
            // ssonuc tells the allocation loop whether the last pass placed any quantity. It is
            // set true for each product before the first pass, so the loop runs at least once when
            // there is stock and unmet need.
            bool ssonuc = false;
            decimal iMsAvg = decimal.Zero;
            decimal iTrend = decimal.Zero;
            decimal iShHedefMiktari = decimal.Zero;
            decimal iShMevcutMiktari = decimal.Zero;
            decimal dengeTrend = 1;
            mn.NOTES.Add("ihtDagitARF:k:" + k.Count() + " h:" + h.Count() + "OptionId:" + optionId);
            // Each distinct product goes through need calculation, pairing and allocation before
            // the next one starts. Sources are filtered by the same STYLE_ID, so stock taken here
            // comes only from this product's rows.
            foreach (var skuId in h.Where(p => p.STYLE_ID != styleId && p.envanter.WH_ID == RHedefMagazaId).Select(p => p.STYLE_ID).Distinct())
            {
                // Need is recalculated only for this product's rows in the RHedefMagazaId store.
                // Its rows in other warehouses keep the IHT_MIKTAR they came with, but they still
                // take part in pairing and allocation below.
                foreach (ENVANTER_GUNCEL hedef in h.Where(p => p.STYLE_ID != styleId && p.STYLE_ID == skuId  && p.envanter.WH_ID == RHedefMagazaId))
                {

                    //**SHM avg algoritmasından gelen factor
                    iMsAvg = msf.Where(p => p.SKU_ID == hedef.STYLE_ID & p.TARGET_WH_ID == toWhId).Select(p => p.AVG_FACTOR ?? 0).DefaultIfEmpty(0).FirstOrDefault();
                    //**SHM lasm algoritmasından gelen factor
                    iTrend = msf.Where(p => p.SKU_ID == hedef.STYLE_ID & p.TARGET_WH_ID == toWhId).Select(p => p.SHM_TREND ?? 0).DefaultIfEmpty(0).FirstOrDefault();
                    // The goal coverage comes from the first ssi row for the product with SHM_ID
                    // 11 or 17, with no warehouse filter. Missing rows give 0 through
                    // DefaultIfEmpty, and a negative goal is clamped to 0 a few lines below.
                    iShHedefMiktari = (decimal)ssi.Where(p => p.SKU_ID == hedef.STYLE_ID & (p.SHM_ID == 11 || p.SHM_ID == 17)).Select(p => p.WEEK_COVERAGE).DefaultIfEmpty(0).FirstOrDefault();
                    iShMevcutMiktari = (decimal)ssi.Where(p => p.SKU_ID == hedef.STYLE_ID & p.SHM_ID == version && p.WH_ID == hedef.envanter.WH_ID).Select(p => p.WEEK_COVERAGE).DefaultIfEmpty(0).FirstOrDefault();
                    // shgun is the WEEK_DAY of the first matching shInv row for the target's
                    // warehouse, or 0 when none matches. It is a divisor below, so the need
                    // formula runs only when it is positive.
                    shgun = shInv.Where(p => p.WH_ID == hedef.envanter.WH_ID & sHInvFilter(p.WH_ID, 2)).Select(p => p.WEEK_DAY).FirstOrDefault().GetValueOrDefault();
                    // When prj is "DEMO", the day count is forced to 28 whatever shInv holds.
                    if (prj == "DEMO") shgun = 28;
                    if (iShHedefMiktari < 0) iShHedefMiktari = 0;
                    if (shgun > 0)
                    {
                        // Turning a zero average into 1 means the next zero check fires only on a
                        // zero trend, and dengeTrend becomes the raw trend when there is no
                        // average factor. For example, trend 1.2 with average 0 gives 1.2, and
                        // with average 0.8 gives 1.5.
                        if (iMsAvg == decimal.Zero) iMsAvg = 1;
                        dengeTrend = 1;
                        if (iMsAvg == decimal.Zero || iTrend == decimal.Zero) dengeTrend = 1;
                        else dengeTrend = iTrend / iMsAvg;

                        // A positive DEG1 value returned by PVals for position 1 overrides the
                        // computed ratio for every row. Otherwise the ratio is stored in TREND as
                        // a float.
                        if (PVals(de.hedefFormuller, 1).Select(p => p.DEG1).DefaultIfEmpty(0).FirstOrDefault() > 0) hedef.TREND = PVals(de.hedefFormuller, 1).Select(p => p.DEG1).DefaultIfEmpty(0).FirstOrDefault();
                        else hedef.TREND = (float)dengeTrend;

                        // Need is goal coverage spread over shgun days, scaled by TREND and ihgun,
                        // minus current stock. Rows with no stock are rounded up and the others to
                        // the nearest integer, with Math.Round on decimal sending halves to even.
                        // Goal 14, shgun 28, TREND 1.5 and ihgun 7 give 5.25, so 6 with no stock
                        // and 3 with stock 2.
                        if (hedef.NET_MIKTAR == 0) hedef.IHT_MIKTAR = Convert.ToInt32(Math.Ceiling(iShHedefMiktari / shgun * (decimal)hedef.TREND * ihgun - hedef.NET_MIKTAR));  //=CEILING((f23/B23)*J23*$C$4-G23,1)
                        else hedef.IHT_MIKTAR = Convert.ToInt32(Math.Round(iShHedefMiktari / shgun * (decimal)hedef.TREND * ihgun - hedef.NET_MIKTAR));

                        if (hedef.IHT_MIKTAR < 0) hedef.IHT_MIKTAR = 0;
                        if (shInv != null)
                            hedef.RAF_OMRU = shInv.Where(p => p.WH_ID == hedef.envanter.WH_ID && sHInvFilter(p.WH_ID, 3)).Select(p => p.WEEK_OVER_AGE ?? 0).DefaultIfEmpty(0).FirstOrDefault();
                        else
                            hedef.RAF_OMRU = 0;
                        // When RAF_OMRU is at or below the DEG5 limit, the formula result is
                        // replaced by goal coverage minus stock, with the coverage truncated. Goal
                        // 7.9 and stock 3 give 4.
                        if (hedef.RAF_OMRU <= PVals(de.hedefFormuller, 5).Select(p => p.DEG5).DefaultIfEmpty(0).FirstOrDefault())
                        {
                            hedef.IHT_MIKTAR = (int)iShHedefMiktari - hedef.NET_MIKTAR;

                            if (hedef.IHT_MIKTAR < 0) hedef.IHT_MIKTAR = 0;
                        }
                        // A positive de.maxDagitim caps the need of a single target row; zero or a
                        // negative value means no cap.
                        if (hedef.IHT_MIKTAR > de.maxDagitim && de.maxDagitim > 0)
                        {
                            hedef.IHT_MIKTAR = de.maxDagitim;
                        }
                    }
                    // Plan END_INV values for toWhId bound the need, and they apply even when
                    // shgun is 0. sevk_ust can raise the need and sevk_alt can then lower it, both
                    // measured against current stock and ignored when 0. With stock 2 and need 3,
                    // sevk_ust 10 gives 8, and sevk_alt 5 then brings it back to 3.
                    int sevk_ust = pln.Where(p => p.SKU_ID == hedef.STYLE_ID & p.WH_ID == toWhId & sHPlanFilter(p.WH_ID, 2)).Select(p => p.END_INV).DefaultIfEmpty(0).FirstOrDefault();
                    int sevk_alt = pln.Where(p => p.SKU_ID == hedef.STYLE_ID & p.WH_ID == toWhId & sHPlanFilter(p.WH_ID, 3)).Select(p => p.END_INV).DefaultIfEmpty(0).FirstOrDefault();

                    if (sevk_ust - hedef.NET_MIKTAR > hedef.IHT_MIKTAR & sevk_ust > 0) hedef.IHT_MIKTAR = sevk_ust - hedef.NET_MIKTAR;
                    if (sevk_alt - hedef.NET_MIKTAR < hedef.IHT_MIKTAR & hedef.IHT_MIKTAR > 0 & sevk_alt > 0) hedef.IHT_MIKTAR = sevk_alt - hedef.NET_MIKTAR;
                }

                // The dynamic LINQ sort sets the target order used in the pairing rows built next.
                // An empty expression leaves h unsorted.
                String orderBy = getSiralamaHedefOrders(de.hedefSiralamaMT);

                if (orderBy != "") h = h.OrderBy(orderBy).ToArray();
                // Builds one zero-quantity DST_DETAIL for each pair of a source row outside toWhId
                // and a target row of this product, carrying the target's need and the source's
                // excess. Two sources and three targets give 6 rows. The non-lot allocation below
                // adds its quantities onto a matching row.
                List<DST_DETAIL> createNewDetail = k.Where(q => q.STYLE_ID == skuId && q.envanter.WH_ID != toWhId).SelectMany(q => h.Where(p => p.STYLE_ID == skuId), (q, p) => new ft<ENVANTER_GUNCEL, ENVANTER_GUNCEL>()
                {
                    h1 = q,
                    h2 = p,
                }).Where(p => p.h1 != null).Select(p => new DST_DETAIL()
                {
                    MASTER_ID = insertBaslik.ID,
                    PRODUCT_ID = skuId,
                    OPTION_ID = optionId,
                    SOURCE_WH_ID = Convert.ToInt32(p.h1.envanter.WH_ID),
                    TARGET_WH_ID = Convert.ToInt32(p.h2.envanter.WH_ID),
                    QTY = 0,
                    REQ_QTY = p.h2.IHT_MIKTAR,
                    EXC_QTY = p.h1.FZL_MIKTAR,

                    ASORTI_ID = p.h1.envanter.ASORTI_ID ?? 1,
                    ASORTI_DETAIL_ID = p.h1.envanter.ASORTI_DETAIL_ID ?? 1,
                    SEASON_ID = p.h1.envanter.SEASON_ID ?? 1
                }).ToList();


                // Union keeps the rows already in insertDetay first and drops new items that are
                // equal under DST_DETAIL's equality.
                insertDetay = insertDetay.Union(createNewDetail).ToList();

                ssonuc = true;
                // KF is the total source stock, IDQ the quantity already allocated to this product
                // and HI the total need. The loop below runs while HI exceeds IDQ.
                int ikynKaynakMax = k.Where(p => p.STYLE_ID == skuId).Select(p => p.NET_MIKTAR).DefaultIfEmpty(0).Sum();
                int ikynHedefMax = insertDetay.Where(p => p.PRODUCT_ID == skuId).Select(p => p.QTY).DefaultIfEmpty(0).Sum();
                int ikynTotalHedefMiktar = h.Where(p => p.STYLE_ID == skuId).Select(p => p.IHT_MIKTAR).DefaultIfEmpty(0).Sum();
                // With min/max checking on, the total target becomes at least the sum of MAX_QTY.
                // Passes can then continue toward the maximums even when the computed needs are
                // smaller.
                if (de.minmaxKontrol)
                {
                    int maxadet = h.Where(p => p.STYLE_ID == skuId).Select(p => p.MAX_QTY).DefaultIfEmpty(0).Sum();
                    if (maxadet > ikynTotalHedefMiktar) ikynTotalHedefMiktar = maxadet;
                }
                mn.NOTES.Add("SkuId:" + skuId + " KF:" + ikynKaynakMax + " HI:" + ikynTotalHedefMiktar + " IDQ:" + ikynHedefMax);
                bool ilkTur = true;
                // IDQ is recomputed at the end of each pass. The loop stops once all need is
                // allocated, or when a pass adds nothing because sources are empty or every target
                // was blocked.
                while (ikynKaynakMax > 0 && ikynTotalHedefMiktar - ikynHedefMax > 0 & ssonuc)
                {
                    ssonuc = false;

                    // Within a pass, targets are visited in ascending DFF_QTY order, so lower
                    // values get the first claim on limited source stock.
                    foreach (var hedef in h.Where(p => p.STYLE_ID == skuId).OrderBy("DFF_QTY"))
                    {
                        // Debt is the target's need minus the quantity already recorded for this
                        // product and warehouse across insertDetay. It shrinks from pass to pass
                        // and turns negative once more than the need has been placed.
                        int ikynBorc = hedef.IHT_MIKTAR - insertDetay.Where(p => p.PRODUCT_ID == hedef.STYLE_ID & p.TARGET_WH_ID == hedef.envanter.WH_ID).Select(p => p.QTY).DefaultIfEmpty(0).Sum();
                        int ikynBorcMiktar;
                        // A positive de.dagitimMiktar limits what one target can receive per pass.
                        // Debt 10 with limit 4 gives 4 now and the rest in later passes; 0 means
                        // no limit.
                        if (de.dagitimMiktar == 0) ikynBorcMiktar = ikynBorc; else ikynBorcMiktar = ikynBorc > de.dagitimMiktar ? de.dagitimMiktar : ikynBorc;
                        // Under min/max checking, a target still below MIN_QTY gets 1 unit even
                        // when its debt is used up.
                        if (de.minmaxKontrol && ikynBorcMiktar < 1 && hedef.MIN_QTY > hedef.NET_MIKTAR) ikynBorcMiktar = 1;

                        mn.NOTES.Add("SkuId:" + skuId + " HEDEF_WH:" + hedef.WH_ID + " BorcMiktar:" + ikynBorcMiktar);
                        if (ikynBorcMiktar > 0)
                        {
                            if (de.lotluDagit)
                            {
                                foreach (var kaynak in k.Where(p => p.STYLE_ID == skuId))//Fazlalıklar
                                {
                                    if (kaynak.envanter.WH_ID == hedef.envanter.WH_ID) continue;
                                    if (kaynak.NET_MIKTAR <= 0) continue;

                                    // Lot size is INFO4 of the product row matching the target's
                                    // material, queried again for each source row. A null value
                                    // means lot 1.
                                    decimal? lotBilgi = dpe.MATERIAL_PRODUCT.Where(p => p.ID == hedef.material.PRODUCT_ID).Select(p => p.INFO4).FirstOrDefault();
                                    int lotluAdet = (int)(lotBilgi != null ? lotBilgi : 1);
                                    var kalan = 0;
                                    // In the first pass the need is rounded up to whole lots, in
                                    // later passes down. With lot 6 and need 10 that gives 12 and
                                    // 6.
                                    if (ilkTur)
                                        ikynBorcMiktar = Convert.ToInt32(Math.Ceiling((decimal)ikynBorcMiktar / lotluAdet));
                                    else
                                        ikynBorcMiktar = Convert.ToInt32(Math.Floor((decimal)ikynBorcMiktar / lotluAdet));

                                    ikynBorcMiktar = ikynBorcMiktar * lotluAdet;
                                    // When whole lots would exceed the source's stock, one
                                    // lot is removed at a time until the quantity fits inside the
                                    // stock. With lot 6, quantity 12 and stock 10 it drops to 6;
                                    // with stock 5 it reaches 0 and this source is skipped.
                                    if (ikynBorcMiktar > kaynak.NET_MIKTAR)
                                    {
                                        bool lotDus = true;
                                        while (lotDus)
                                        {
                                            ikynBorcMiktar = ikynBorcMiktar - lotluAdet;
                                            if (ikynBorcMiktar <= kaynak.NET_MIKTAR) lotDus = false;
                                            if (ikynBorcMiktar <= 0) lotDus = false;
                                        }
                                        if (ikynBorcMiktar <= 0)
                                        {
                                            continue;
                                        }
                                        kalan = ikynBorcMiktar;
                                    }
                                    else
                                        kalan = ikynBorcMiktar;


                                    // Here kalan equals the whole rounded quantity, so
                                    // ikynBorcMiktar drops to 0 and the loop breaks after this
                                    // source. Each target therefore gets at most one new lot row
                                    // per pass, added without merging.
                                    if (kalan > 0)
                                    {
                                        kaynak.NET_MIKTAR = kaynak.NET_MIKTAR - kalan;
                                        ikynBorcMiktar = ikynBorcMiktar - kalan;
                                        DST_DETAIL item = new DST_DETAIL()
                                        {
                                            MASTER_ID = insertBaslik.ID,
                                            PRODUCT_ID = skuId,
                                            OPTION_ID = optionId,
                                            SOURCE_WH_ID = Convert.ToInt32(kaynak.envanter.WH_ID),
                                            TARGET_WH_ID = Convert.ToInt32(hedef.envanter.WH_ID),
                                            QTY = kalan,
                                            REQ_QTY = hedef.IHT_MIKTAR,
                                            EXC_QTY = kaynak.FZL_MIKTAR,
                                            ASORTI_ID = kaynak.envanter.ASORTI_ID ?? 1,
                                            ASORTI_DETAIL_ID = kaynak.envanter.ASORTI_DETAIL_ID ?? 1,
                                            SEASON_ID = kaynak.envanter.SEASON_ID ?? 1
                                        };
                                        insertDetay.Add(item);
                                        ssonuc = true;

                                        Console.WriteLine("Depo ID:{0} Çıkan {1}  Hedef ID:{2}  Depoda Kalan:{3} borckalan:{4} RENVAREN_DGT_DETAY id={5}",
                                                        kaynak.envanter.WH_ID, kalan, hedef.envanter.WH_ID, kaynak.NET_MIKTAR, ikynBorcMiktar, item.ID);
                                    }
                                    if (ikynBorcMiktar == 0)
                                    {
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // Without lots, sources are used in k's order. Each gives at most
                                // what remains of the debt, until the debt reaches 0.
                                foreach (var kaynak in k.Where(p => p.STYLE_ID == skuId))
                                {
                                    if (kaynak.envanter.WH_ID == hedef.envanter.WH_ID)
                                    {
                                        mn.NOTES.Add("Kaynak ve Hedef depolar aynı..." + kaynak.envanter.WH_ID + " " + hedef.envanter.WH_ID);
                                        continue;
                                    }
                                    if (kaynak.NET_MIKTAR <= 0)
                                    {
                                        mn.NOTES.Add("Kaynak yetersiz..." + kaynak.FZL_MIKTAR);
                                        continue;
                                    }
                                    if (ikynBorcMiktar <= 0)
                                    {
                                        mn.NOTES.Add("Borcmiktar<=0");
                                        continue;
                                    }

                                    var kalan = 0;
                                    // kalan is the smaller of the remaining debt and the source
                                    // stock. Debt 7 from stock 5 takes 5 and leaves 2 for the next
                                    // source.
                                    if (ikynBorcMiktar < kaynak.NET_MIKTAR)
                                        kalan = ikynBorcMiktar;
                                    else
                                        kalan = kaynak.NET_MIKTAR;

                                    // A nonzero MAX_QTY blocks a move that would take the target's
                                    // stock above it. That source is skipped, and the next one is
                                    // tried with the same amount.
                                    if (de.minmaxKontrol && hedef.MAX_QTY!=0 && hedef.MAX_QTY < hedef.NET_MIKTAR + kalan)
                                    {
                                        mn.NOTES.Add("Max adet aşım:" + (hedef.NET_MIKTAR + kalan) + "/" + hedef.MAX_QTY);
                                        continue;
                                    }


                                    kaynak.NET_MIKTAR = kaynak.NET_MIKTAR - kalan;

                                    ikynBorcMiktar = ikynBorcMiktar - kalan;
                                    // Raising the target's stock here lets later max checks and
                                    // passes see the quantity already moved.
                                    hedef.NET_MIKTAR = hedef.NET_MIKTAR + kalan;
                                    if (kalan > 0)
                                    {



                                        var item = new DST_DETAIL()
                                        {
                                            MASTER_ID = insertBaslik.ID,
                                            PRODUCT_ID = skuId,
                                            OPTION_ID = optionId,
                                            SOURCE_WH_ID = Convert.ToInt32(kaynak.envanter.WH_ID),
                                            TARGET_WH_ID = Convert.ToInt32(hedef.envanter.WH_ID),
                                            QTY = kalan,
                                            REQ_QTY = hedef.IHT_MIKTAR,
                                            EXC_QTY = kaynak.FZL_MIKTAR,
                                            SOURCE_TREND = (decimal)kaynak.TREND,
                                            TARGET_TREND = (decimal)hedef.TREND,
                                            ASORTI_ID = kaynak.envanter.ASORTI_ID ?? 1,
                                            ASORTI_DETAIL_ID = kaynak.envanter.ASORTI_DETAIL_ID ?? 1,
                                            SEASON_ID = kaynak.envanter.SEASON_ID ?? 1
                                        };
                                        // An existing row with the same product, source and
                                        // target, such as a pairing row made above, gets this
                                        // quantity added to its QTY. That keeps one row per route
                                        // in insertDetay.
                                        var variableItem = insertDetay.Find(p => p.PRODUCT_ID == item.PRODUCT_ID & p.SOURCE_WH_ID == item.SOURCE_WH_ID & p.TARGET_WH_ID == item.TARGET_WH_ID);
                                        if (variableItem == null)
                                            insertDetay.Add(item);
                                        else
                                            variableItem.QTY += item.QTY;

                                        ssonuc = true;
                                        Console.WriteLine("Depo ID:{0} SKU: {1} Çıkan {2}  Hedef ID:{3}  Depoda Kalan:{4} borckalan:{5} RENVAREN_DGT_DETAY id={6}",
                                        kaynak.envanter.WH_ID, skuId, kalan, hedef.envanter.WH_ID, kaynak.NET_MIKTAR, ikynBorcMiktar, item.ID);
                                        // GUN_IHT_MIKTAR holds the need minus this move only, not
                                        // minus everything the target has received. Each later
                                        // move for the target overwrites it.
                                        hedef.GUN_IHT_MIKTAR = hedef.IHT_MIKTAR - item.QTY;
                                    }
                                    if (ikynBorcMiktar == 0)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // Recomputing the allocated total lets the while condition see this pass's
                    // moves. Clearing ilkTur makes later lot passes round down.
                    ikynHedefMax = insertDetay.Where(p => p.PRODUCT_ID == skuId).Select(p => p.QTY).DefaultIfEmpty(0).Sum();
                    ilkTur = false;
                }
            }
        }
        
    }
}
