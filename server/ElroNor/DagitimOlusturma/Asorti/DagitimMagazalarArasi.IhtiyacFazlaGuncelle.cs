/*
 * Nets each warehouse's requirement against its excess for transfer detail rows, first per option
 * and then per style. The method reduces the incoming rows to distinct requirement records per
 * target warehouse and distinct excess records per source warehouse. It totals them per option and
 * per style, and copies those totals back onto every input row. It then visits each warehouse that
 * appears as a target or source and, for each option and style, offsets what the warehouse needs
 * against what it holds in excess, keeping only the larger side. The input list is changed in
 * place and returned.
 */
using System.Collections.Generic;
using System.Linq;
using EltevanEntitiyLibrarySc;
 
namespace ElroNor.DagitimOlusturma.Asorti
{
    public partial class DagitimMagazalarArasi : DagitimAsortiBase
    {
 
 
        /// <summary>
        /// Depolar arası dağıtımlarda REQ-EXC-GUNCELLE işlemini yapar (OfField, STYLE)
        /// </summary>
        public List<DST_DETAIL> Style_REQ_EXC_GUNCELLE_kh(List<DST_DETAIL> localDetay)
        {
            #region Detay kırılımına göre indirgeme - ÜRÜN || OPTION || STYLE | REQ - EXC totalla
 
            // Grouping on the quantities as well as the keys collapses rows that repeat the same
            // product, option, style, target warehouse and quantities, whatever their source
            // warehouse, into one record, so a requirement is not counted once per source.
            var outDetail = (from x in localDetay
                              group x by new {x.PRODUCT_ID, x.OPTION_ID, x.STYLE_ID, x.TARGET_WH_ID, x.REQ_QTY, x.EXC_QTY }
                into x
                              select new DST_DETAIL()
                              {
                                  PRODUCT_ID = x.Key.PRODUCT_ID,
                                  OPTION_ID = x.Key.OPTION_ID,
                                  STYLE_ID = x.Key.STYLE_ID,
                                  TARGET_WH_ID = x.Key.TARGET_WH_ID,
                                  REQ_QTY = x.Key.REQ_QTY,
                                  EXC_QTY = x.Key.EXC_QTY,
                                  QTY = 0
                              }).OrderBy(x => x.PRODUCT_ID).ThenBy(x => x.TARGET_WH_ID).ToArray();
 
          
 
            #endregion
 
 
 
            #region Detay kırılımına göre indirgeme - ÜRÜN || OPTION || STYLE dan  KAYNAK | REQ TotaL , EXC  Calculate
 
 
            // Option-level net need per target warehouse is all requirement minus all excess of
            // the option's distinct records there; records with REQ 4/EXC 1 and REQ 3/EXC 0 give
            // OP_REQ_QTY 6, and the result may be negative.
            var workingEXC_REQ = (from x in outDetail
                                  group x by new { x.OPTION_ID,x.STYLE_ID, x.TARGET_WH_ID }
                                                    into x
                                  select new DST_DETAIL()
                                  {
                                      OPTION_ID = x.Key.OPTION_ID,
                                      STYLE_ID = x.Key.STYLE_ID,
                                      TARGET_WH_ID = x.Key.TARGET_WH_ID,
                                      OP_REQ_QTY = x.Sum(y => y.REQ_QTY) - x.Sum(y => y.EXC_QTY),
                                      QTY = 0
 
                                  }).OrderBy(x => x.PRODUCT_ID).ThenBy(x => x.TARGET_WH_ID).ToArray();
 
 
          
 
 
 
            // Style-level need sums the option nets of each style at each target, so options
            // netting 6 and -2 give ST_REQ_QTY 4.
            var workingREQ_Style = (from x in workingEXC_REQ
                                    group x by new { x.STYLE_ID, x.TARGET_WH_ID }
                  into x
                                    select new DST_DETAIL()
                                    {
                                        STYLE_ID = x.Key.STYLE_ID,
                                        TARGET_WH_ID = x.Key.TARGET_WH_ID,
                                        ST_REQ_QTY = (int)x.Sum(y => y.OP_REQ_QTY),
                                        QTY = 0
 
                                    }).OrderBy(x => x.PRODUCT_ID).ThenBy(x => x.TARGET_WH_ID).ToArray();
 
 
           
 
 
 
 
 
            #endregion
 
 
 
            #region Orjinal detay WORKINGDEN BİLGİ ALMA || ÜRÜN || OPTION || STYLE
 
            foreach (var item in outDetail)
            {
                // Lookups key on option or style plus target only; because both total arrays were
                // built from these same records, a match exists for each record and FirstOrDefault
                // does not return null here.
                item.OP_REQ_QTY = workingEXC_REQ.Where(x => x.OPTION_ID == item.OPTION_ID && x.TARGET_WH_ID == item.TARGET_WH_ID).FirstOrDefault().OP_REQ_QTY;
 
                item.ST_REQ_QTY = workingREQ_Style.Where(x => x.STYLE_ID == item.STYLE_ID && x.TARGET_WH_ID == item.TARGET_WH_ID).FirstOrDefault().ST_REQ_QTY;
 
            }
 
            #endregion
 
            #region Detay kırılımına göre indirgeme - Yukarıdaki başlığa benzer şekilde EXC İŞLEMLERİ
 
            // The same reduction for the sending side, keyed by source warehouse, so each excess
            // is counted once per source regardless of how many targets it is paired with.
            var outDetailEXC = (from x in localDetay
                                group x by new { x.PRODUCT_ID, x.OPTION_ID, x.STYLE_ID, x.SOURCE_WH_ID, x.EXC_QTY, x.REQ_QTY }
                into x
                                select new DST_DETAIL()
                                {
                                    PRODUCT_ID = x.Key.PRODUCT_ID,
                                    OPTION_ID = x.Key.OPTION_ID,
                                    STYLE_ID = x.Key.STYLE_ID,
                                    SOURCE_WH_ID = x.Key.SOURCE_WH_ID,
                                    EXC_QTY = x.Key.EXC_QTY,
                                    REQ_QTY = x.Key.REQ_QTY,
                                    QTY = 0
                                }).OrderBy(x => x.PRODUCT_ID).ThenBy(x => x.SOURCE_WH_ID).ToArray();

 
 
 
            // Excess minus requirement per option and source; records with EXC 5/REQ 1 and EXC
            // 2/REQ 0 give OP_EXC_QTY 6.
            var workingEXC_EXC = (from x in outDetailEXC
                                  group x by new { x.OPTION_ID, x.STYLE_ID, x.SOURCE_WH_ID }
                                                    into x
                                  select new DST_DETAIL()
                                  {
                                      OPTION_ID = x.Key.OPTION_ID,
                                      STYLE_ID = x.Key.STYLE_ID,
                                      SOURCE_WH_ID = x.Key.SOURCE_WH_ID,
                                      OP_EXC_QTY = x.Sum(y => y.EXC_QTY) - x.Sum(y => y.REQ_QTY),
                                      QTY = 0

                                  }).OrderBy(x => x.PRODUCT_ID).ThenBy(x => x.SOURCE_WH_ID).ToArray();



            // Style-level excess is the sum of the option nets of the style at each source
            // warehouse.
            var workingRES_Style = (from x in workingEXC_EXC
                                    group x by new { x.STYLE_ID, x.SOURCE_WH_ID }
                  into x
                                    select new DST_DETAIL()
                                    {
                                        STYLE_ID = x.Key.STYLE_ID,
                                        SOURCE_WH_ID = x.Key.SOURCE_WH_ID,
                                        ST_EXC_QTY = x.Sum(y => y.OP_EXC_QTY),
                                        QTY = 0
                                    }).OrderBy(x => x.PRODUCT_ID).ThenBy(x => x.SOURCE_WH_ID).ToArray();



            #endregion

            #region Orjinal detay WORKINGDEN BİLGİ ALMA || ÜRÜN || OPTION || STYLE

            foreach (var item in outDetailEXC)
            {
                // As on the requirement side, the totals come from these same records, so each
                // lookup finds a match.
                item.OP_EXC_QTY = workingEXC_EXC.Where(x => x.OPTION_ID == item.OPTION_ID && x.SOURCE_WH_ID == item.SOURCE_WH_ID).FirstOrDefault().OP_EXC_QTY;

                item.ST_EXC_QTY = workingRES_Style.Where(x => x.STYLE_ID == item.STYLE_ID && x.SOURCE_WH_ID == item.SOURCE_WH_ID).FirstOrDefault().ST_EXC_QTY;
            }

 
 
         
 
            //Soruce - Target eşlemesi ana detaya yapılıyor baştan bu sebeple boş olanları eşliyorum
            foreach (var item in localDetay)
            {
                // Each input row takes its requirement totals from the first reduced record with
                // the same product and target, and its excess totals from the first with the same
                // product and source.
                var _ReqData = outDetail.Where(x => x.PRODUCT_ID == item.PRODUCT_ID && x.TARGET_WH_ID == item.TARGET_WH_ID).FirstOrDefault();
 
                var _ExcData = outDetailEXC.Where(x => x.PRODUCT_ID == item.PRODUCT_ID && x.SOURCE_WH_ID == item.SOURCE_WH_ID).FirstOrDefault();
 
                if (_ReqData != null)
                {
                    item.OP_REQ_QTY = _ReqData.OP_REQ_QTY;
                    item.ST_REQ_QTY = _ReqData.ST_REQ_QTY;
                }
 
                if (_ExcData != null)
                {
                    item.OP_EXC_QTY = _ExcData.OP_EXC_QTY;
                    item.ST_EXC_QTY = _ExcData.ST_EXC_QTY;
                }
                // QTY is zeroed on every row, so no allocated quantity survives this step.
                item.QTY = 0;
            }
            #endregion
 
            #region OPTION base
 
            // finalREQ only supplies the option keys seen per warehouse; the quantities in the
            // grouping key can produce repeated options, which the Distinct below removes.
            var finalREQ = (from x in localDetay
                            group x by new { x.OPTION_ID,  x.TARGET_WH_ID, x.SOURCE_WH_ID, x.OP_REQ_QTY, x.OP_EXC_QTY }
                        into x
                            select new DST_DETAIL()
                            {
                                OPTION_ID = x.Key.OPTION_ID,
                                SOURCE_WH_ID = x.Key.SOURCE_WH_ID,
                                TARGET_WH_ID = x.Key.TARGET_WH_ID,
                                OP_REQ_QTY = x.Key.OP_REQ_QTY,
                                OP_EXC_QTY = x.Key.OP_EXC_QTY,
                                QTY = 0
                            }).OrderBy(x=>x.OPTION_ID).ThenBy(x => x.TARGET_WH_ID).ThenBy(x=>x.SOURCE_WH_ID).ToArray();
 
            // styleCheck plays the same role for style keys in the style pass.
            var styleCheck = (from x in localDetay
                         group x by new { x.STYLE_ID, x.TARGET_WH_ID, x.SOURCE_WH_ID, x.ST_REQ_QTY, x.ST_EXC_QTY }
                   into x
                         select new DST_DETAIL()
                         {
                             STYLE_ID = x.Key.STYLE_ID,
                             SOURCE_WH_ID = x.Key.SOURCE_WH_ID,
                             TARGET_WH_ID = x.Key.TARGET_WH_ID,
                             ST_REQ_QTY = x.Key.ST_REQ_QTY,
                             ST_EXC_QTY = x.Key.ST_EXC_QTY,
                             QTY = 0
                         }).OrderBy(x => x.STYLE_ID).ThenBy(x => x.TARGET_WH_ID).ThenBy(x => x.SOURCE_WH_ID).ToArray();
 
 
 
            // Every warehouse that appears as target or source, in ascending order; a warehouse
            // acting as both is visited once, so its needs and excesses can be offset against each
            // other.
            var _Whs = (from x in localDetay
                        select x.TARGET_WH_ID).Union(from x in localDetay
                                                     select x.SOURCE_WH_ID).Distinct().OrderBy(x => x).ToArray();
 
            foreach (var item in _Whs)
            {
 
                // Options this warehouse either receives or sends.
                var _OptionKeys = ((from x in finalREQ
                                    where x.TARGET_WH_ID == item
                                    select x.OPTION_ID).Union(from y in finalREQ
                                                            where y.SOURCE_WH_ID == item
                                                            select y.OPTION_ID).Distinct().OrderBy(x => x).ToArray());
 
                foreach (var _Option in _OptionKeys)
                {
                    // Rows where the warehouse needs the option and rows where it supplies it;
                    // either set may be empty.
                    var _ReqOption = localDetay.Where(x => x.OPTION_ID == _Option && x.TARGET_WH_ID == item).ToArray();
                    var _ExcOption = localDetay.Where(x => x.OPTION_ID == _Option && x.SOURCE_WH_ID == item).ToArray();
 
                    // Need and excess are captured into locals from the first matching row before
                    // any row is rewritten, so both loops below work from the unnetted numbers; a
                    // missing side counts as 0.
                    int? _reqValue = _ReqOption.FirstOrDefault() == null ? 0 : _ReqOption.FirstOrDefault().OP_REQ_QTY;
                    int? _excValue = _ExcOption.FirstOrDefault() == null ? 0 : _ExcOption.FirstOrDefault().OP_EXC_QTY;
 
 
                    foreach (var x in localDetay.Where(x => x.TARGET_WH_ID == item && x.OPTION_ID == _Option).ToArray())
                    {
                        // With need 5 and excess 2, the target rows get OP_REQ_QTY 3 and the
                        // source rows below get OP_EXC_QTY 0; with need 2 and excess 5 they get 0
                        // and 3; equal values leave 0 on both sides. If either value is null the
                        // comparison is false and the else branch runs.
                        if ((_reqValue) > (_excValue)) x.OP_REQ_QTY = (_reqValue - _excValue);
                        else x.OP_REQ_QTY = 0;
                    }
 
                    foreach (var x in localDetay.Where(x => x.SOURCE_WH_ID == item && x.OPTION_ID == _Option).ToArray())
                    {
                        // Mirror of the rule above: the excess side keeps only what remains after
                        // covering the need.
                        if ((_reqValue) > (_excValue)) x.OP_EXC_QTY = 0;
                        else x.OP_EXC_QTY = (_excValue - _reqValue);
                    }
                }
            }
 
 
            #endregion
 
            #region STYLE base
 
            // The same netting at style level using the ST_ totals; the option pass only wrote OP_
            // fields, so the style values read here are still the unnetted ones.
            foreach (var item in _Whs)
            {
 
                var _StyleKeys = ((from x in styleCheck
                                   where x.TARGET_WH_ID == item
                                   select x.STYLE_ID).Union(from y in styleCheck
                                                            where y.SOURCE_WH_ID == item
                                                            select y.STYLE_ID).Distinct().OrderBy(x=>x).ToArray());
 
                // Styles this warehouse either receives or sends.
                foreach (var _Style in _StyleKeys)
                {
                    var _ReqStyle = localDetay.Where(x => x.STYLE_ID == _Style && x.TARGET_WH_ID == item).ToArray();
                    var _ExcStyle = localDetay.Where(x => x.STYLE_ID == _Style && x.SOURCE_WH_ID == item).ToArray();
 
                    // As in the option pass, values come from the first matching row, and an
                    // absent side counts as 0.
                    int? _reqValue = _ReqStyle.FirstOrDefault() == null ? 0 : _ReqStyle.FirstOrDefault().ST_REQ_QTY;
                    int? _excValue = _ExcStyle.FirstOrDefault() == null ? 0 : _ExcStyle.FirstOrDefault().ST_EXC_QTY;
 
 
                    foreach (var x in localDetay.Where(x => x.TARGET_WH_ID == item && x.STYLE_ID == _Style).ToArray())
                    {
                        // With need 4 and excess 6, target rows get ST_REQ_QTY 0 and source rows
                        // below get ST_EXC_QTY 2.
                        if ((_reqValue) > (_excValue)) x.ST_REQ_QTY = (_reqValue - _excValue);
                        else x.ST_REQ_QTY = 0;
                    }
 
                    foreach (var x in localDetay.Where(x => x.SOURCE_WH_ID == item && x.STYLE_ID == _Style).ToArray())
                    {
                        if ((_reqValue) > (_excValue)) x.ST_EXC_QTY = 0;
                        else x.ST_EXC_QTY = (_excValue - _reqValue);
                    }
                }
            }
            #endregion
 
            // The same list instance that was passed in, with every row's OP_ and ST_ fields
            // netted and QTY set to zero.
            return localDetay;
        }
 
 
    }
}
