/*
 * Splits stock of each size between stores by weighing source surplus against target need, and
 * records each move as a DST_DETAIL line in insertDetay. For every distinct target size, the
 * method first scores the sources, drops those with no surplus and sorts the rest. It then scores
 * the targets and sorts them, and only after both passes does it allocate units, lot by lot or one
 * unit at a time, until surplus, need or progress runs out. The steps share state that each one
 * changes: kaynaklar is reassigned, NET_MIKTAR on sources and targets is updated, insertDetay
 * grows across sizes, and fields such as shgun carry over from one lookup to the next.
 */
namespace ElroNor.DagitimOlusturma.Asorti
{
    using CydeMex;
    using EltevanEntitiyLibrarySc;
    using EltevanRepositoryLibrary;
    using EltevanSurrogateLibrary;
    using EltevanSurrogateLibrary.Dagitim;
    using EltevanSurrogateLibrary.Envanter;
    using EltevanSurrogateLibrary.Genel.Pivot;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Dynamic;

    #region DagitimMagazalarArasi

    public partial class DagitimMagazalarArasi : DagitimAsortiBase
    {
        /// <summary>
        /// Works one size at a time over the targets in _hedefler. For each size it rebuilds
        /// kaynaklar (removing some sources and setting FZL_MIKTAR, TREND, RAF_OMRU and
        /// SATIS_MIKTAR), sets IHT_MIKTAR on the targets, and then appends transfer lines to
        /// insertDetay. Because kaynaklar is reassigned inside the size loop, later sizes see the
        /// filtered and reordered source array left by earlier ones, not the array that was passed
        /// in.
        /// </summary>
        private void ihtDagitVAKma(
            ENVANTER_GUNCEL[] kaynaklar,
            ENVANTER_GUNCEL[] _hedefler,
            long optionId,
            long styleId)
        {
            // kge is reset for each size and set only on the "MNS" path. When it is true, lot
            // rounding goes up instead of down.
            bool kge = false;

            // Running total of positive "MNS" target needs for the current size. It is compared
            // against the summed source surplus to decide kge.
            var kullanilanMiktar = 0;

            // These four values are filled from the msf and ssi lookups for whichever source or
            // target is being scored, and are reused between the two loops.
            decimal shSales;

            decimal fhSales;

            decimal shInvSales;

            decimal fhInvSales;

            // Ratio of INV_SALES to SALES for the record being scored. It is 1 when either figure
            // is zero, so missing history leaves quantities unscaled.
            decimal trend = 1;
            int testx = 0;
            // Logs the source and target counts at the start of each call to mn.NOTES.
            mn.NOTES.Add("ihtDagitMA:k:" + kaynaklar.Count() + " h:" + _hedefler.Count() + "OptionId:" + optionId);
            #region skuId

            // Sizes are the distinct PRODUCT_ID values of targets whose MODEL_CODE is not "UNASS".
            // A size that only sources hold is never visited.
            foreach (var skuId in _hedefler.Where(x => x.material.MODEL_CODE != "UNASS")
                .Select(x => x.material.PRODUCT_ID)
                .Distinct())
            {
                mn.NOTES.Add("SkuId:" + skuId);
                kge = false;
                // kge and kullanilanMiktar belong to one size, so both are cleared before its
                // sources and targets are scored.
                kullanilanMiktar = 0;

                #region ihtiyaçlar

                #region Kaynaklar

                // The Where runs over the array that kaynaklar refers to when the loop starts.
                // Later reassignments of kaynaklar inside the body therefore do not change which
                // sources this loop visits.
                foreach (var kaynak in kaynaklar.Where(x => x.material.PRODUCT_ID == skuId))
                {
                    if (skuId == 868206148974 && kaynak.envanter.WH_ID == 596) testx = 1;

                    // With de.kcmSezon set, sales history is matched by article alone. Otherwise
                    // it must match article, brand and season, plus either this source's store or
                    // a row with no store. In both cases the first matching row wins, and 0 is
                    // used when none matches.
                    if (de.kcmSezon)
                    {
                        fhSales =
                            msf.Where(
                                    x => x.ARTICLE == kaynak.material.ARTICLE_CODE)
                                .Select(x => x.SALES)
                                .DefaultIfEmpty(0).FirstOrDefault();
                        fhInvSales =
                            msf.Where(
                                    x => x.ARTICLE == kaynak.material.ARTICLE_CODE)
                                .Select(x => x.INV_SALES)
                                .DefaultIfEmpty(0).FirstOrDefault();
                    }
                    else
                    {
                        fhSales =
                            msf.Where(
                                    x => (x.ARTICLE == kaynak.material.ARTICLE_CODE) && (x.BRAND_CODE == kaynak.material.BRAND_CODE) && (x.SEASON == kaynak.material.SEASON_CODE) && ((x.STORE_ID == kaynak.envanter.WH_ID) || (x.STORE_ID == null)))
                                .Select(x => x.SALES)
                                .DefaultIfEmpty(0).FirstOrDefault();
                        fhInvSales =
                            msf.Where(
                                    x => (x.ARTICLE == kaynak.material.ARTICLE_CODE) && (x.BRAND_CODE == kaynak.material.BRAND_CODE) && (x.SEASON == kaynak.material.SEASON_CODE) && ((x.STORE_ID == kaynak.envanter.WH_ID) || (x.STORE_ID == null)))
                                .Select(x => x.INV_SALES)
                                .DefaultIfEmpty(0).FirstOrDefault();
                    }

                    // Stock figure for this store and size at ihtAllocateLevel, taken from the
                    // first matching ssi row or 0. It later drives both the surplus formula and
                    // SATIS_MIKTAR.
                    shInvSales = (decimal)ssi.Where(
                            x =>
                                (x.WH_ID == kaynak.envanter.WH_ID) && (x.ALLOCATE_LEVEL == ihtAllocateLevel) && (x.SKU_ID == skuId))
                        .Select(x => x.QTY)
                        .DefaultIfEmpty(0).FirstOrDefault();

                    #region Shelflife

                    // shgun is the day count read from shInv's INT_VALUE1 for this material, with
                    // a missing value read as 0. It is a shared field, so its last value stays in
                    // place for the target loop.
                    shgun = shInv.Where(x => x.STRING_VALUE1 == kaynak.material.MATERIAL_CODE).Select(x => x.INT_VALUE1).FirstOrDefault() ?? 0;

                    // When prj is "DEMO", the day count is fixed at 120 whatever shInv holds.
                    if (prj == "DEMO") shgun = 120;
                    // RAF_OMRU is read from INT_VALUE2 of the same shInv row, or 0 when absent.
                    kaynak.RAF_OMRU =
                        shInv.Where(
                                x =>
                                    x.STRING_VALUE1 == kaynak.material.MATERIAL_CODE)
                            .Select(x => x.INT_VALUE2)
                            .FirstOrDefault() ?? 0;

                    // The limit is StokOmrVal of the first formula whose StokOmrEks is true. A
                    // source whose RAF_OMRU is below it is dropped from kaynaklar for this size,
                    // except when prj is "DEMO".
                    if (kaynak.RAF_OMRU < (int)de.hedefFormuller.Where(x => x.StokOmrEks == true).Select(x => x.StokOmrVal).FirstOrDefault())
                    {
                        if (prj != "DEMO")
                        {
                            var klsrc = kaynaklar.ToList();
                            // Removes every row for this store and size, not only the current
                            // object, so duplicate rows go too.
                            klsrc.RemoveAll(a => a.envanter.WH_ID == kaynak.envanter.WH_ID && a.material.PRODUCT_ID == skuId);
                            kaynaklar = klsrc.ToArray();
                        }
                    }

                    #endregion Shelflife

                    // Example: fhInvSales 30 and fhSales 20 give a trend of 1.5.
                    if (fhSales == 0 || fhInvSales == 0) trend = 1; else trend = fhInvSales / fhSales;

                    // The cap comes from the first formula whose StokOmrEks is false. A cap of 0
                    // means no cap and a cap of 1 forces a trend of 1. Any other value limits the
                    // trend: with a trend of 1.5 and a cap of 1.2, TREND becomes 1.2, and with a
                    // trend of 0.8 it stays 0.8.
                    var trendSiniri = de.hedefFormuller.Where(x => x.StokOmrEks == false).Select(x => x.Stok).FirstOrDefault();
                    if (trendSiniri == 0) kaynak.TREND = (float)trend;
                    else if (trendSiniri == 1) kaynak.TREND = 1;
                    else if ((float)trend >= trendSiniri) kaynak.TREND = trendSiniri; else kaynak.TREND = (float)trend;
                    // A negative stock figure is treated as 0 before it is stored and used in the
                    // surplus formula.
                    if (shInvSales < 0) shInvSales = 0;
                    kaynak.SATIS_MIKTAR = shInvSales;

                    int fazlaMiktar;
                    // Surplus is NET_MIKTAR minus the stock kept for fgun days: ceil(shInvSales /
                    // shgun × trend × fgun). With shgun 0 all of NET_MIKTAR counts as surplus, and
                    // with fgun 0 nothing is kept. Example: NET 50, shInvSales 60, shgun 30, trend
                    // 1.5, fgun 7 gives ceil(21) = 21, so the surplus is 29.
                    if (shgun == 0) fazlaMiktar = kaynak.NET_MIKTAR;
                    else fazlaMiktar = kaynak.NET_MIKTAR - (fgun == 0 ? 0 : Convert.ToInt32(Math.Ceiling((shInvSales / shgun) * trend * fgun)));

                    // A source with no positive surplus is removed for this size so it is never
                    // chosen to give stock. Otherwise FZL_MIKTAR is the surplus capped at INV: a
                    // surplus of 29 with INV 25 stores 25.
                    if (fazlaMiktar <= 0)
                    {
                        var kaynakListe = kaynaklar.ToList();
                        kaynakListe.RemoveAll(a => a.envanter.WH_ID == kaynak.envanter.WH_ID && a.material.PRODUCT_ID == skuId);
                        kaynaklar = kaynakListe.ToArray();
                    }
                    else
                        kaynak.FZL_MIKTAR = (fazlaMiktar <= (int)kaynak.envanter.INV) ? fazlaMiktar : (int)kaynak.envanter.INV;
                }

                // Ordering built from de.kaynakSiralamaMT and applied to the sources after the
                // joins below.
                var s = getSiralamaKaynakOrders(de.kaynakSiralamaMT);

                // Both branches run the same left outer joins of each source with stPer by store,
                // and with mpList and mopList by material. Every source is kept, but one that
                // matches several rows in a list appears once per match.
                if (de.kcmSezon)
                    kaynaklar =
                        (from env in kaynaklar
                         join spr in stPer on env.envanter.WH_ID equals spr.INT_VALUE1 into g
                         from spr in g.DefaultIfEmpty()
                         join msp in mpList on env.material.MATERIAL_CODE equals msp.STRING_VALUE1 into gg
                         from msp in gg.DefaultIfEmpty()
                         join mpp in mopList on env.material.MATERIAL_CODE equals mpp.STRING_VALUE1 into ggg
                         from mpp in ggg.DefaultIfEmpty()
                         select env
                           ).ToArray();
                else
                    kaynaklar =
                            (
                                from env in kaynaklar
                                join spr in stPer on env.envanter.WH_ID equals spr.INT_VALUE1 into g
                                from spr in g.DefaultIfEmpty()
                                join msp in mpList on env.material.MATERIAL_CODE equals msp.STRING_VALUE1 into gg
                                from msp in gg.DefaultIfEmpty()
                                join mpp in mopList on env.material.MATERIAL_CODE equals mpp.STRING_VALUE1 into ggg
                                from mpp in ggg.DefaultIfEmpty()
                                select env
                           ).ToArray();

                // Sorting here fixes the order in which sources are tried in the allocation loops
                // further down.
                kaynaklar = kaynaklar.OrderBy(s).ToArray();
                #endregion Kaynaklar

                #region Hedefler
                // Targets are scored only after all sources of this size, because the need rules
                // and yontemIhtiyaci see the already filtered kaynaklar.
                foreach (var hedef in _hedefler.Where(a => a.material.PRODUCT_ID == skuId))
                {
                    // When yontemIhtiyaci returns true, the target is skipped entirely: no need,
                    // trend or SATIS_MIKTAR is set for it on this pass.
                    if (yontemIhtiyaci(hedef, kaynaklar)) continue;
                    // "MNS" reads sales history by brand, season and article without a store, and
                    // also adds this target's need to kullanilanMiktar. A target with no day count
                    // is skipped before any need is set.
                    if (prj == "MNS")
                    {
                        decimal mnsSales =
                            msf.Where(
                                    x =>
                                        (x.BRAND_CODE == hedef.material.BRAND_CODE) &&
                                        (x.SEASON == hedef.material.SEASON_CODE) &&
                                        (x.ARTICLE == hedef.material.ARTICLE_CODE))
                                .Select(x => x.SALES)
                                .DefaultIfEmpty(0).FirstOrDefault();
                        decimal mnsInvSales =
                            msf.Where(
                                    x =>
                                        (x.BRAND_CODE == hedef.material.BRAND_CODE) &&
                                        (x.SEASON == hedef.material.SEASON_CODE) &&
                                        (x.ARTICLE == hedef.material.ARTICLE_CODE))
                                .Select(x => x.INV_SALES)
                                .DefaultIfEmpty(0).FirstOrDefault();
                        decimal mnsStok = (decimal)ssi.Where(
                                x =>
                                    (x.WH_ID == hedef.envanter.WH_ID) && (x.ALLOCATE_LEVEL == ihtAllocateLevel) && (x.SKU_ID == skuId))
                            .Select(x => x.QTY)
                            .DefaultIfEmpty(0).FirstOrDefault();
                        fhSales =
                            msf.Where(
                                    x =>
                                        (x.BRAND_CODE == hedef.material.BRAND_CODE) &&
                                        (x.SEASON == hedef.material.SEASON_CODE) &&
                                        (x.ARTICLE == hedef.material.ARTICLE_CODE))
                                .Select(x => x.SALES)
                                .DefaultIfEmpty(0).FirstOrDefault();
                        fhInvSales =
                            msf.Where(
                                    x =>
                                        (x.BRAND_CODE == hedef.material.BRAND_CODE) &&
                                        (x.SEASON == hedef.material.SEASON_CODE) &&
                                        (x.ARTICLE == hedef.material.ARTICLE_CODE))
                                .Select(x => x.INV_SALES)
                                .DefaultIfEmpty(0).FirstOrDefault();
                        shInvSales = (decimal)ssi.Where(
                                x =>
                                    (x.WH_ID == hedef.envanter.WH_ID) && (x.ALLOCATE_LEVEL == ihtAllocateLevel) && (x.SKU_ID == skuId))
                            .Select(x => x.QTY)
                            .DefaultIfEmpty(0).FirstOrDefault();
                        shSales = (decimal)ssi.Where(
                                x =>
                                    (x.WH_ID == hedef.envanter.WH_ID) && (x.ALLOCATE_LEVEL == ihtAllocateLevel) && (x.SKU_ID == skuId))
                            .Select(x => x.QTY)
                            .DefaultIfEmpty(0).FirstOrDefault();
                        shgun = shInv.Where(
                                x =>
                                    (x.STRING_VALUE1 == hedef.material.MATERIAL_CODE)).Select(
                                x => x.INT_VALUE1).FirstOrDefault() ?? 0;

                        if (shgun == 0) continue;

                        // A zero sales figure is replaced by 1, so the trend here is INV_SALES
                        // alone whenever sales are missing.
                        if (mnsSales == 0) mnsSales = 1;
                        decimal mnsTrend = 1;
                        if (mnsSales == 0 || mnsInvSales == 0) mnsTrend = 1; else mnsTrend = mnsInvSales / mnsSales;

                        // Adds up the positive needs of this size's "MNS" targets. kge is set when
                        // the summed source surplus covers this total, and kge makes lot rounding
                        // go up.
                        int gIhtmiktar = Convert.ToInt32(mnsStok / shgun * mnsTrend * ihgun - hedef.NET_MIKTAR);
                        if (gIhtmiktar > 0) kullanilanMiktar += gIhtmiktar;
                    }
                    else if (prj == "RENRIREX" || prj == "ARF")
                    {
                        // "RENRIREX" and "ARF" match history as sources do, except that outside
                        // kcmSezon the store must equal this target's store exactly, with no
                        // fallback to rows without a store. shgun is reread for the target.
                        if (de.kcmSezon)
                        {
                            fhSales =
                                msf.Where(
                                        x => x.ARTICLE == hedef.material.ARTICLE_CODE)
                                    .Select(x => x.SALES)
                                    .DefaultIfEmpty(0).FirstOrDefault();
                            fhInvSales =
                                msf.Where(
                                        x => x.ARTICLE == hedef.material.ARTICLE_CODE)
                                    .Select(x => x.INV_SALES)
                                    .DefaultIfEmpty(0).FirstOrDefault();
                        }
                        else
                        {
                            fhSales =
                                msf.Where(
                                        x =>
                                            x.ARTICLE == hedef.material.ARTICLE_CODE &&
                                            x.BRAND_CODE == hedef.material.BRAND_CODE &&
                                            x.SEASON == hedef.material.SEASON_CODE &&
                                            x.STORE_ID == hedef.envanter.WH_ID)
                                    .Select(x => x.SALES)
                                    .DefaultIfEmpty(0).FirstOrDefault();
                            fhInvSales =
                                msf.Where(
                                        x =>
                                            x.ARTICLE == hedef.material.ARTICLE_CODE &&
                                            x.BRAND_CODE == hedef.material.BRAND_CODE &&
                                            x.SEASON == hedef.material.SEASON_CODE &&
                                            x.STORE_ID == hedef.envanter.WH_ID)
                                    .Select(x => x.INV_SALES)
                                    .DefaultIfEmpty(0).FirstOrDefault();
                        }

                        shInvSales = (decimal)ssi.Where(
                                x =>
                                    (x.WH_ID == hedef.envanter.WH_ID) && (x.ALLOCATE_LEVEL == ihtAllocateLevel) && (x.SKU_ID == skuId))
                            .Select(x => x.QTY)
                            .DefaultIfEmpty(0).FirstOrDefault();
                        shSales = (decimal)ssi.Where(
                                x =>
                                    (x.WH_ID == hedef.envanter.WH_ID) && (x.ALLOCATE_LEVEL == ihtAllocateLevel) && (x.SKU_ID == skuId))
                            .Select(x => x.QTY)
                            .DefaultIfEmpty(0).FirstOrDefault();
                        shgun = shInv.Where(
                                x =>
                                    (x.STRING_VALUE1 == hedef.material.MATERIAL_CODE)).Select(
                                x => x.INT_VALUE1).FirstOrDefault() ?? 0;
                    }
                    else
                    {
                        // Other projects always match by article, brand, season and exact store,
                        // and do not reread shgun. shgun therefore keeps the value last assigned,
                        // from the source loop or an earlier target.
                        fhSales =
                            msf.Where(
                                    x =>
                                        x.ARTICLE == hedef.material.ARTICLE_CODE &&
                                        x.BRAND_CODE == hedef.material.BRAND_CODE &&
                                        x.SEASON == hedef.material.SEASON_CODE &&
                                        (x.STORE_ID == hedef.envanter.WH_ID))
                                .Select(x => x.SALES)
                                .DefaultIfEmpty(0).FirstOrDefault();
                        fhInvSales =
                            msf.Where(
                                    x =>
                                        x.ARTICLE == hedef.material.ARTICLE_CODE &&
                                        x.BRAND_CODE == hedef.material.BRAND_CODE &&
                                        x.SEASON == hedef.material.SEASON_CODE &&
                                        (x.STORE_ID == hedef.envanter.WH_ID))
                                .Select(x => x.INV_SALES)
                                .DefaultIfEmpty(0).FirstOrDefault();

                        shInvSales = (decimal)ssi.Where(
                                x =>
                                    (x.WH_ID == hedef.envanter.WH_ID) && (x.ALLOCATE_LEVEL == ihtAllocateLevel) && (x.SKU_ID == skuId))
                            .Select(x => x.QTY)
                            .DefaultIfEmpty(0).FirstOrDefault();

                        shSales = (decimal)ssi.Where(
                                x =>
                                    (x.WH_ID == hedef.envanter.WH_ID) && (x.ALLOCATE_LEVEL == ihtAllocateLevel) && (x.SKU_ID == skuId))
                            .Select(x => x.QTY)
                            .DefaultIfEmpty(0).FirstOrDefault();
                    }

                    // SATIS_MIKTAR is set before the day-count check, so a target skipped at the
                    // next line still carries its stock figure.
                    if (shInvSales < 0) shInvSales = 0;
                    hedef.SATIS_MIKTAR = shInvSales;

                    // With no day count, the need cannot be computed, and IHT_MIKTAR is left as it
                    // was.
                    if (shgun == 0) continue;

                    // Missing sales become 1, so a trend with zero sales equals fhInvSales.
                    if (fhSales == 0) fhSales = 1;
                    trend = 1;
                    if (fhSales == 0 || fhInvSales == 0) trend = 1; else trend = fhInvSales / fhSales;

                    // Unlike the source cap, this one comes from the first formula whose
                    // StokOmrEks is true. The meaning of 0, 1 and other values is the same.
                    var trendSiniri = de.hedefFormuller.Where(x => x.StokOmrEks == true).Select(x => x.Stok).FirstOrDefault();
                    if (trendSiniri == 0) hedef.TREND = (float)trend;
                    else if (trendSiniri == 1) hedef.TREND = 1;
                    else if ((float)trend >= trendSiniri) hedef.TREND = trendSiniri; else hedef.TREND = (float)trend;

                    // Need is stock per day × TREND × ihgun − NET_MIKTAR. An empty target (NET 0)
                    // rounds up, and others round to nearest. Example: shInvSales 60, shgun 30,
                    // TREND 1.2, ihgun 14 gives 33.6, so 34 when NET is 0 and round(23.6) = 24
                    // when NET is 10.
                    if (hedef.NET_MIKTAR == 0)
                        hedef.IHT_MIKTAR = Convert.ToInt32(Math.Ceiling(shInvSales / shgun * (decimal)hedef.TREND * ihgun - hedef.NET_MIKTAR));
                    else
                        hedef.IHT_MIKTAR = Convert.ToInt32(Math.Round(shInvSales / shgun * (decimal)hedef.TREND * ihgun - hedef.NET_MIKTAR));
                    // Negative needs are clamped to 0, so a target already above its stock level
                    // requests nothing.
                    if (hedef.IHT_MIKTAR < 0) hedef.IHT_MIKTAR = 0;

                    hedef.RAF_OMRU =
                        shInv.Where(
                                x =>
                                    x.STRING_VALUE1 == hedef.material.MATERIAL_CODE)
                            .Select(x => x.INT_VALUE2)
                            .FirstOrDefault() ?? 0;
                    // When the target's shelf life is at or below the formula value, the need
                    // ignores trend and days and becomes stock minus NET_MIKTAR. For example, 8 −
                    // 3 = 5, with 0 as the floor.
                    if (hedef.RAF_OMRU <= (int)de.hedefFormuller.Where(x => x.StokOmrEks == true).Select(x => x.StokOmrVal).FirstOrDefault())
                    {
                        hedef.IHT_MIKTAR = (int)shInvSales - hedef.NET_MIKTAR;
                        if (hedef.IHT_MIKTAR < 0) hedef.IHT_MIKTAR = 0;
                    }

                    // de.maxDagitim caps each target's need only when it is positive. A value of 0
                    // leaves needs uncapped.
                    if (hedef.IHT_MIKTAR > de.maxDagitim && de.maxDagitim > 0)
                    {
                        hedef.IHT_MIKTAR = de.maxDagitim;
                    }
                }

                // Uses FZL_MIKTAR of the sources still in kaynaklar. A size with no sources sums
                // to 0, so kge is set only when kullanilanMiktar is also 0.
                if (prj == "MNS")
                    if (kaynaklar.Where(x => x.material.PRODUCT_ID == skuId).Select(x => x.FZL_MIKTAR).DefaultIfEmpty(0).Sum() >= kullanilanMiktar)
                        kge = true;

                // Targets go through the same joins and are sorted by the ordering from
                // de.hedefSiralamaMT. That order decides who is served first during allocation.
                var sr = getSiralamaHedefOrders(de.hedefSiralamaMT);
                if (de.kcmSezon)
                    _hedefler =
                        (from env in _hedefler
                         join spr in stPer on env.envanter.WH_ID equals spr.INT_VALUE1 into g
                         from spr in g.DefaultIfEmpty()
                         join msp in mpList on env.material.MATERIAL_CODE equals msp.STRING_VALUE1 into gg
                         from msp in gg.DefaultIfEmpty()
                         join mpp in mopList on env.material.MATERIAL_CODE equals mpp.STRING_VALUE1 into ggg
                         from mpp in ggg.DefaultIfEmpty()
                         select env
                           ).ToArray();
                else
                    _hedefler =
                            (
                                from env in _hedefler
                                join spr in stPer on env.envanter.WH_ID equals spr.INT_VALUE1 into g
                                from spr in g.DefaultIfEmpty()
                                join msp in mpList on env.material.MATERIAL_CODE equals msp.STRING_VALUE1 into gg
                                from msp in gg.DefaultIfEmpty()
                                join mpp in mopList on env.material.MATERIAL_CODE equals mpp.STRING_VALUE1 into ggg
                                from mpp in ggg.DefaultIfEmpty()
                                select env
                           ).ToArray();
                _hedefler = _hedefler.OrderBy(sr).ToArray();

                if (prj == "RENRIREX" || prj == "ARF")
                {
                    // These lines all carry QTY 0, so they do not change the dd or kalanIhtiyac
                    // sums used during allocation.
                    List<DST_DETAIL> dddList = new List<DST_DETAIL>();
                    // For "RENRIREX"/"ARF", when need is computed and this size has no sources,
                    // write zero-quantity lines that carry only each target's need. Otherwise
                    // write a zero line for every source and target pair.
                    if (de.ihtiyacHesapla == true && kaynaklar.Where(a => a.material.PRODUCT_ID == skuId).Count() == 0)
                    {
                        // Need-only rows have no SOURCE_WH_ID and carry the target's IHT_MIKTAR in
                        // REQ_QTY, with ASORTI_ID and ASORTI_DETAIL_ID fixed at 1.
                        dddList = _hedefler.Where(a => a.material.PRODUCT_ID == skuId).Select(b => new DST_DETAIL
                        {
                            MASTER_ID = insertBaslik.ID,
                            PRODUCT_ID = skuId,
                            OPTION_ID = optionId,
                            TARGET_WH_ID = Convert.ToInt32(b.envanter.WH_ID),
                            QTY = 0,
                            REQ_QTY = b.IHT_MIKTAR,
                            EXC_QTY = 0,
                            SOURCE_SALES = 0,
                            TARGET_SALES = 0,
                            ASORTI_ID = 1,
                            ASORTI_DETAIL_ID = 1,
                        }).ToList();
                    }
                    else
                    {
                        // Cross join of every remaining source of this size with every target of
                        // this size. Two sources and three targets give six zero lines.
                        dddList = (from env in kaynaklar.Where(a => a.material.PRODUCT_ID == skuId)
                                   from envh in _hedefler
                                   where envh.material.PRODUCT_ID == skuId && env.material.PRODUCT_ID == envh.material.PRODUCT_ID
                                   select new DST_DETAIL
                                   {
                                       MASTER_ID = insertBaslik.ID,
                                       PRODUCT_ID = envh.material.PRODUCT_ID,
                                       OPTION_ID = optionId,
                                       SOURCE_WH_ID = Convert.ToInt32(env.envanter.WH_ID),
                                       TARGET_WH_ID = Convert.ToInt32(envh.envanter.WH_ID),
                                       QTY = 0,
                                       REQ_QTY = 0,
                                       EXC_QTY = 0,
                                       SOURCE_SALES = 0,
                                       TARGET_SALES = 0,
                                       ASORTI_ID = (long)env.envanter.ASORTI_ID,
                                       ASORTI_DETAIL_ID = (long)env.envanter.ASORTI_DETAIL_ID,
                                   }).ToList();
                    }

                    // Adds this size's lines to the shared insertDetay list, which keeps lines
                    // from earlier sizes.
                    insertDetay = insertDetay.Union(dddList).ToList();
                }
                // Units are moved only when de.ihtiyacHesapla is false. Otherwise the method stops
                // at computing needs and, for "RENRIREX"/"ARF", at the zero lines above.
                if (!de.ihtiyacHesapla)
                {
                    bool hedefdenFazlaCikart = true;
                    // kfhedef is the total NET_MIKTAR of the remaining sources of this size, fixed
                    // before any move. dd is what has already been moved for the size, and hmx is
                    // the total need.
                    int kfhedef = kaynaklar.Where(a => a.material.PRODUCT_ID == skuId).Select(a => a.NET_MIKTAR).Sum();
                    int dd = insertDetay.Where(x => x.PRODUCT_ID == skuId).Select(x => x.QTY).Sum();
                    int hmx = _hedefler.Where(a => a.material.PRODUCT_ID == skuId).Select(a => a.IHT_MIKTAR).Sum();
                    if (de.minmaxKontrol)
                    {
                        // Under min/max control, the total of target minimums replaces the total
                        // need when it is larger, so minimums can pull stock beyond the computed
                        // need.
                        int hdMinMax = _hedefler.Where(a => a.material.PRODUCT_ID == skuId).Select(a => a.MIN_QTY).Sum();
                        if (hdMinMax > hmx)
                            hmx = hdMinMax;
                    }
                    mn.NOTES.Add("SkuId:" + skuId + " KF:" + kfhedef + " HI:" + hmx + " IDQ:" + dd);
                    // Each pass serves the targets in order. The loop repeats while stock and need
                    // both exceed what has been moved and the previous pass moved something.
                    // Example: kfhedef 40, hmx 25 and dd 0 run until dd reaches 25, or until a
                    // pass moves nothing.
                    while ((kfhedef - dd) > 0 && (hmx - dd) > 0 && hedefdenFazlaCikart)
                    {
                        hedefdenFazlaCikart = false;

                        // Targets are re-sorted on every pass because moves change NET_MIKTAR,
                        // which the ordering may use.
                        foreach (var hedef in _hedefler.Where(a => a.material.PRODUCT_ID == skuId).OrderBy(sr).ToArray())
                        {
                            // Remaining need is IHT_MIKTAR minus everything already sent to this
                            // store for this size, in any pass.
                            int kalanIhtiyac = hedef.IHT_MIKTAR - insertDetay.Where(a => a.TARGET_WH_ID == hedef.envanter.WH_ID && a.PRODUCT_ID == skuId).Select(a => a.QTY).Sum();
                            int borcMiktar;
                            // de.dagitimMiktar limits how much one target may take per pass. A
                            // value of 0 means no limit: a need of 7 with a limit of 3 asks for 3.
                            if (de.dagitimMiktar == 0)
                                borcMiktar = kalanIhtiyac;
                            else
                                borcMiktar = kalanIhtiyac > de.dagitimMiktar ? de.dagitimMiktar : kalanIhtiyac;

                            // Under min/max control, a target below its minimum still asks for 1
                            // unit even with no computed need, and its remaining need rises to the
                            // shortfall. For example, MIN 3 and NET 1 raise it to 2.
                            if ((de.minmaxKontrol == true) && borcMiktar < 1 && hedef.MIN_QTY > hedef.NET_MIKTAR)
                            {
                                borcMiktar = 1;
                                if (kalanIhtiyac < (hedef.MIN_QTY - hedef.NET_MIKTAR)) kalanIhtiyac = (hedef.MIN_QTY - hedef.NET_MIKTAR);
                            }
                            mn.NOTES.Add("SkuId:" + skuId + " HEDEF_WH:" + hedef.WH_ID + " BorcMiktar:" + borcMiktar);
                            if (borcMiktar > 0)
                            {
                                #region lotluDagit
                                // Lot mode moves whole lots from the sources in order until the
                                // request is met. Otherwise units move one at a time, spread
                                // across the sources.
                                if (de.lotluDagit)
                                    foreach (var kaynak in kaynaklar.Where(a => a.material.MODEL_CODE != "UNASS" && a.material.PRODUCT_ID == skuId))
                                    {
                                        // A store never sends to itself, and a source with no
                                        // NET_MIKTAR left is skipped.
                                        if (kaynak.envanter.WH_ID == hedef.envanter.WH_ID) continue;
                                        if (kaynak.NET_MIKTAR <= 0) continue;
                                        // The lot size is INFO4 of the target's product, or 1 when
                                        // it is null. It is queried again for each source.
                                        int aasSayisi = (int)((from p in dpe.MATERIAL_PRODUCT
                                                               where p.ID == hedef.material.PRODUCT_ID
                                                               select p.INFO4).FirstOrDefault() ?? 1);
                                        int ass = 0;
                                        // The request is rounded to whole lots: up when kge is
                                        // set, down otherwise. Example: a request of 10 with a lot
                                        // of 4 becomes 12 with kge and 8 without. The rounded
                                        // value replaces borcMiktar for every later source.
                                        if (kge)
                                            borcMiktar = Convert.ToInt32(Math.Ceiling((decimal)borcMiktar / aasSayisi));
                                        else
                                            borcMiktar = Convert.ToInt32(Math.Floor((decimal)borcMiktar / aasSayisi));

                                        borcMiktar *= aasSayisi;

                                        // When the source holds less than the request, whole lots
                                        // are removed until it fits. Example: 12 against NET 9
                                        // drops to 8. If nothing fits, the source is skipped.
                                        if (borcMiktar > kaynak.NET_MIKTAR)
                                        {
                                            Boolean ctl = true;
                                            while (ctl)
                                            {
                                                borcMiktar -= aasSayisi;
                                                if (borcMiktar <= kaynak.NET_MIKTAR) ctl = false;
                                                if (borcMiktar <= 0) ctl = false;
                                            }
                                            if (borcMiktar <= 0)
                                            {
                                                continue;
                                            }
                                            ass = borcMiktar;
                                        }
                                        else
                                        {
                                            ass = borcMiktar;
                                        }

                                        if (ass > 0)
                                        {
                                            // Lot moves lower only the source's NET_MIKTAR, and
                                            // the target's NET_MIKTAR stays as it was.
                                            kaynak.NET_MIKTAR -= ass;
                                            borcMiktar -= ass;

                                            var d = new DST_DETAIL
                                            {
                                                MASTER_ID = insertBaslik.ID,
                                                PRODUCT_ID = skuId,
                                                OPTION_ID = optionId,
                                                SOURCE_WH_ID = Convert.ToInt32(kaynak.envanter.WH_ID),
                                                TARGET_WH_ID = Convert.ToInt32(hedef.envanter.WH_ID),
                                                QTY = ass,
                                                REQ_QTY = hedef.IHT_MIKTAR,
                                                EXC_QTY = kaynak.FZL_MIKTAR,
                                                ASORTI_ID = kaynak.envanter.ASORTI_ID,
                                                ASORTI_DETAIL_ID = kaynak.envanter.ASORTI_DETAIL_ID ?? 1,
                                            };

                                            // Each lot move adds a new line, even when a line for
                                            // the same source and target already exists.
                                            insertDetay.Add(d);
                                            // Setting the flag tells the outer while that this
                                            // pass made progress.
                                            hedefdenFazlaCikart = true;
                                            Console.WriteLine(
                                                "Depo ID:{0} Çıkan {1}  Hedef ID:{2}  Depoda Kalan:{3} borckalan:{4} RENVAREN_DGT_DETAY id={5}",
                                                kaynak.envanter.WH_ID, ass, hedef.envanter.WH_ID, kaynak.NET_MIKTAR, borcMiktar, d.ID);
                                        }

                                        // Once the request is fully met, no further source is
                                        // tried for this target.
                                        if (borcMiktar == 0)
                                        {
                                            break;
                                        }
                                    }
                                #endregion
                                else
                                {
                                    #region LotsuzDagit

                                    // mkn starts at the largest NET_MIKTAR among sources of this
                                    // size that have sent none of it to this target yet. The result is
                                    // 0 when there are none, and then the unit-by-unit loop below
                                    // does not run.
                                    var addMax = (from hf in kaynaklar
                                                  join htpf in insertDetay.Where(a => a.PRODUCT_ID == skuId && a.TARGET_WH_ID == hedef.envanter.WH_ID && a.QTY > 0) on hf.envanter.WH_ID equals htpf.SOURCE_WH_ID into jm
                                                  from htpf in jm.DefaultIfEmpty()
                                                  where hf.material.PRODUCT_ID == skuId && hf.material.MODEL_CODE != "UNASS" && htpf == null
                                                  select new
                                                  {
                                                      WH_ID = hf.envanter.WH_ID,
                                                      QTY = hf.NET_MIKTAR
                                                  }).Max(x => (int?)x.QTY) ?? 0;
                                    // mkn is a surplus threshold that falls by one after each
                                    // sweep over the sources. Only a source whose remaining
                                    // surplus is at least mkn gives a unit, so the largest
                                    // surpluses give first. Example: surpluses 5 and 2 with mkn 5
                                    // mean the first source gives at 5, 4 and 3, and both give at
                                    // 2 and 1.
                                    int mkn = addMax;

                                    while (mkn > 0 && kalanIhtiyac > 0)
                                    {
                                        // Every sweep walks the sources in the source ordering. At
                                        // most one unit per source moves per sweep.
                                        foreach (var kaynak in kaynaklar.Where(a => a.material.MODEL_CODE != "UNASS" && a.material.PRODUCT_ID == skuId).OrderBy(s))
                                        {
                                            mn.NOTES.Add("SkuId:" + skuId + " HEDEF_WH:" + hedef.WH_ID + " KAYNAK_WH:" + kaynak.WH_ID + " MKN:" + mkn + " IHT:" + kalanIhtiyac);
                                            if (kaynak.envanter.WH_ID == hedef.envanter.WH_ID)
                                            {
                                                mn.NOTES.Add("Kaynak ve Hedef depolar aynı..." + kaynak.envanter.WH_ID + " " + hedef.envanter.WH_ID);
                                                continue;
                                            }

                                            // Under IhtiyacHesabiMA the source must still have
                                            // surplus (FZL_MIKTAR). Under any other method,
                                            // remaining NET_MIKTAR is enough.
                                            if (((de.dy == DagitimYontemiTipi.IhtiyacHesabiMA) ? kaynak.FZL_MIKTAR : kaynak.NET_MIKTAR) <= 0)
                                            {
                                                mn.NOTES.Add("Kaynak yetersiz..." + kaynak.FZL_MIKTAR);
                                                continue;
                                            }

                                            // A source is held back when its option's total
                                            // NET_MIKTAR across kaynaklar is at or below
                                            // de.optionDagitimMiktar. For example, a threshold of
                                            // 10 blocks an option holding exactly 10.
                                            if (de.optionDagitimMiktar > 0)
                                                if (kaynaklar.Where(a => a.material.OPTION_ID == kaynak.material.OPTION_ID).Select(a => a.NET_MIKTAR).Sum() <= de.optionDagitimMiktar)
                                                {
                                                    mn.NOTES.Add("Option minimum stok(" + de.optionDagitimMiktar + ")yetersiz... " + "Option ID:" + kaynak.material.OPTION_ID + " Option Env:" + kaynaklar.Where(a => a.material.OPTION_ID == kaynak.material.OPTION_ID).Select(a => a.NET_MIKTAR).Sum().ToString());
                                                    continue;
                                                }

                                            // The same hold-back applies per style with
                                            // de.modelDagitimMiktar.
                                            if (de.modelDagitimMiktar > 0)
                                                if (kaynaklar.Where(a => (a.material.STYLE_ID == kaynak.material.STYLE_ID)).Select(a => a.NET_MIKTAR).Sum() <= de.modelDagitimMiktar)
                                                {
                                                    mn.NOTES.Add("Model minimum stok(" + de.modelDagitimMiktar + ")yetersiz... " + "Style ID:" + kaynak.material.STYLE_ID + " Style Env:" + kaynaklar.Where(a => a.material.STYLE_ID == kaynak.material.STYLE_ID).Select(a => a.NET_MIKTAR).Sum().ToString());
                                                    continue;
                                                }

                                            // Remaining surplus is FZL_MIKTAR minus the quantity of
                                            // this size already sent from this store, in this and
                                            // earlier passes.
                                            int fazla =
                                                kaynak.FZL_MIKTAR -
                                                insertDetay.Where(a => (a.SOURCE_WH_ID == kaynak.envanter.WH_ID) && a.PRODUCT_ID == skuId)
                                                    .Select(a => a.QTY)
                                                    .Sum();

                                            // Sources with less remaining surplus than the current
                                            // threshold wait for a later sweep with a lower mkn.
                                            if (fazla < mkn)
                                            {
                                                mn.NOTES.Add("Fazlalık>MKN");
                                                continue;
                                            }

                                            // Once this target's request is used up, the remaining
                                            // sources in the sweep are skipped.
                                            if (borcMiktar <= 0)
                                            {
                                                mn.NOTES.Add("Borcmiktar<=0");
                                                continue;
                                            }

                                            // The target's stock figure at ihtAllocateLevel, used
                                            // as the numerator of the sales-to-receipt ratio
                                            // below.
                                            decimal tavsiyeStokOran = (decimal)ssi.Where(
                                                    x =>
                                                        (x.WH_ID == hedef.envanter.WH_ID) && (x.ALLOCATE_LEVEL == ihtAllocateLevel) && (x.SKU_ID == skuId))
                                                .Select(x => x.QTY)
                                                .DefaultIfEmpty(0).FirstOrDefault();
                                            // The ratio is checked only when ihSgoran is positive,
                                            // and, under min/max control, only once the target has
                                            // reached its minimum. Example: stock 5, NET 10,
                                            // request 5 give 5/20 = 25%, which fails a threshold
                                            // of 30.
                                            if (ihSgoran > 0 && tavsiyeStokOran + hedef.NET_MIKTAR + borcMiktar > 0)
                                                if ((de.minmaxKontrol && hedef.NET_MIKTAR >= hedef.MIN_QTY) || de.minmaxKontrol == false)
                                                {
                                                    decimal sgoran = ((tavsiyeStokOran) / (tavsiyeStokOran + hedef.NET_MIKTAR + borcMiktar));
                                                    if ((sgoran * 100) < ihSgoran)
                                                    {
                                                        mn.NOTES.Add("Satış Giriş Oran kriteri:" + (sgoran * 100) + "/" + ihSgoran);
                                                        continue;
                                                    }
                                                }

                                            var gor = 1;
                                            // Under min/max control, a target whose MAX_QTY is set
                                            // and would be exceeded by one more unit receives
                                            // nothing more.
                                            if (de.minmaxKontrol && hedef.MAX_QTY != 0 && hedef.MAX_QTY < (hedef.NET_MIKTAR + gor))
                                            {
                                                mn.NOTES.Add("Max adet aşım:" + (hedef.NET_MIKTAR + gor) + "/" + hedef.MAX_QTY);
                                                continue;
                                            }

                                            if ((gor > 0) && (kaynak.envanter.WH_ID != hedef.envanter.WH_ID))
                                            {

                                                // Each unit moves from source to target, and both
                                                // NET_MIKTAR values and the request are updated at
                                                // once. Later checks therefore see the new stock.
                                                kaynak.NET_MIKTAR -= gor;
                                                hedef.NET_MIKTAR += gor;
                                                borcMiktar -= gor;
                                                var item = new DST_DETAIL
                                                {
                                                    MASTER_ID = insertBaslik.ID,
                                                    PRODUCT_ID = skuId,
                                                    OPTION_ID = optionId,
                                                    SOURCE_WH_ID = Convert.ToInt32(kaynak.envanter.WH_ID),
                                                    TARGET_WH_ID = Convert.ToInt32(hedef.envanter.WH_ID),
                                                    QTY = gor,
                                                    REQ_QTY = hedef.IHT_MIKTAR,
                                                    EXC_QTY = kaynak.FZL_MIKTAR,
                                                    SOURCE_SHELF_LIFE = kaynak.RAF_OMRU,
                                                    TARGET_SHELF_LIFE = hedef.RAF_OMRU,
                                                    SOURCE_TREND = (decimal)kaynak.TREND,
                                                    TARGET_TREND = (decimal)hedef.TREND,
                                                    SOURCE_INV = kaynak.envanter.INV,
                                                    SOURCE_SALES = kaynak.SATIS_MIKTAR,
                                                    TARGET_INV = hedef.envanter.INV,
                                                    TARGET_SALES = hedef.SATIS_MIKTAR,
                                                    ASORTI_ID = kaynak.envanter.ASORTI_ID,
                                                    ASORTI_DETAIL_ID = kaynak.envanter.ASORTI_DETAIL_ID ?? 1,
                                                    SEASON_ID = kaynak.envanter.SEASON_ID ?? 1,
                                                };

                                                // Units for the same size, source and target are
                                                // merged into a single line by adding to its QTY, so
                                                // repeated sweeps do not create one line per unit.
                                                var ttm = insertDetay.Find(x => x.PRODUCT_ID == item.PRODUCT_ID && x.SOURCE_WH_ID == item.SOURCE_WH_ID
                                                           && x.TARGET_WH_ID == item.TARGET_WH_ID);

                                                if (ttm == null) insertDetay.Add(item);
                                                else
                                                {
                                                    ttm.QTY += item.QTY;
                                                }

                                                // This is computed from this move's quantity (one
                                                // unit) alone, not from the total sent to the
                                                // target.
                                                hedef.GUN_IHT_MIKTAR = hedef.IHT_MIKTAR - item.QTY;
                                                hedefdenFazlaCikart = true;
                                                Console.WriteLine(
                                                    "Depo ID:{0} Çıkan {1}  Hedef ID:{2}  Depoda Kalan:{3} borckalan:{4} RENVAREN_DGT_DETAY id={5}",
                                                    kaynak.envanter.WH_ID, gor, hedef.envanter.WH_ID, kaynak.NET_MIKTAR, borcMiktar, item.ID);
                                                // The same move message is also added to mn.NOTES
                                                // through WriteLine.
                                                mn.NOTES.Add(WriteLine(
                                                    "Depo ID:{0} Çıkan {1}  Hedef ID:{2}  Depoda Kalan:{3} borckalan:{4} RENVAREN_DGT_DETAY id={5}",
                                                    new object[] { kaynak.envanter.WH_ID, gor, hedef.envanter.WH_ID, kaynak.NET_MIKTAR, borcMiktar, item.ID }));
                                            }

                                            if (borcMiktar == 0)
                                            {
                                                break;
                                            }
                                        }

                                        // Lowering the threshold lets smaller surpluses take part
                                        // in the next sweep. The loop ends when mkn reaches 0.
                                        --mkn;
                                    }

                                    #endregion LotsuzDagit
                                }
                            }
                        }

                        // dd is recomputed after each pass from insertDetay, so the outer while
                        // condition reflects every move made so far for this size.
                        dd = insertDetay.Where(x => x.PRODUCT_ID == skuId).Select(x => x.QTY).Sum();
                    }
                }
                #endregion Hedefler

                #endregion ihtiyaçlar
            }
            #endregion skuId
        }
    }

    #endregion DagitimMagazalarArasi
}
