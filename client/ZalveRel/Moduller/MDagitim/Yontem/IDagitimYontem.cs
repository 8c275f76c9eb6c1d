/*
 * Turns stock and store data from the distribution service into grid rows and leaves the
 * distribution steps to subclasses. Each service call goes through the singleton user's client.
 * The fetch methods map each service row to one RENVAREN_STOK_GUNCEL_C with SEC set to false, or
 * return the service's store rows unchanged. getKaynak reads the shared DagitimEmri to choose its
 * service call, and it writes the season it gets back into that same object. Subclasses fill in
 * the abstract filter, click, distribute and dispose members, and they work on the same de, kul
 * and filter collections.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraPivotGrid;
using ZalveRel.Moduller.Giris;
using ZalveRel.Moduller.MDagitim.MVC.Model;
using CalmeVel.EltevanServiceReferenceCL;
using System.Collections.Generic;
using System.Linq;

namespace ZalveRel.Moduller.MDagitim.Yontem
{

    /// <summary>
    /// Base for the distribution methods. It loads source stock rows and target store lists from
    /// the distribution service and maps them to RENVAREN_STOK_GUNCEL_C grid rows. Subclasses build the
    /// filter controls, handle the pivot grid clicks and run the distribution itself.
    /// </summary>
    public abstract class IDagitimYontem
    {
        /// <summary>
        /// Distribution order shared with subclasses; getKaynak reads its dy to pick a branch,
        /// reads dt and kaynakFormuller, and writes sezon[0]. The constructor creates a fresh one
        /// per instance, so replacing it swaps the state every later call sees.
        /// </summary>
        public DagitimEmri de;

        /// <summary>
        /// Source and target TableLink lists; the constructor creates both empty, so they are never
        /// null after construction unless reassigned.
        /// </summary>
        public List<TableLink> kaynakHF;
        public List<TableLink> hedefHF;
        /// <summary>
        /// Checked list boxes keyed by int, one map for the source side and one for the target;
        /// initialized inline so they exist before the constructor body runs.
        /// </summary>
        public Dictionary<int,CheckedListBoxControl> kaynakHFClb = new Dictionary<int, CheckedListBoxControl>();
        public Dictionary<int, CheckedListBoxControl> hedefHFClb = new Dictionary<int, CheckedListBoxControl>();
        /// <summary>
        /// Every service call in this class goes through kul.Servisler.getDagitimClient(), so all
        /// instances share one user context.
        /// </summary>
        public Kullanici kul;


        /// <summary>
        /// Sets up the shared state; the field initializers for the two dictionaries have already
        /// run by this point.
        /// </summary>
        public IDagitimYontem()
        {
            de = new DagitimEmri();
            kul = Kullanici.Instance;
            kaynakHF = new List<TableLink>();
            hedefHF = new List<TableLink>();
        }

        /// <summary>
        /// Builds source rows in one of three ways: the Sure type calls getKaynakEnvanterPo with
        /// de.dt and asp, any other type calls getEnvanterGuncelFiltre, and there the project name
        /// picks between two field mappings. asp only reaches the service in the Sure branch. The
        /// Sure branch takes NET_ENVANTER from the service's NET_MIKTAR, while the other branches
        /// compute it on the client.
        /// </summary>
        public RENVAREN_STOK_GUNCEL_C[] getKaynak(TableLinkFiltre[] tlf,bool asp)
        {
            // The project name is fetched on every call, but only the non-Sure branch reads it.
            string proj = kul.Servisler.getDagitimClient().getProject();
            if (de.dy == DagitimYontemiTipi.Sure)
            {
                // The starting value 1 never survives, because an out argument must be assigned by
                // the callee before it returns.
                long sezon = 1;
                ENVANTER_GUNCEL[] lst = kul.Servisler.getDagitimClient().getKaynakEnvanterPo(out sezon, tlf, de.dt, 0, asp);
                // Stores the season the service returned; this throws if de.sezon is null or has
                // no elements.
                de.sezon[0] = sezon;
                // Here SEASON_ID uses GetValueOrDefault, so a null season becomes 0, whereas the
                // other mappings use .Value and throw on null. BY_ENV_MIKTAR still uses INV.Value
                // and throws if INV is null. This mapping sets neither PRODUCT_CODE nor RENK.
                // STYLE_CODE copies STYLE_ID.
                RENVAREN_STOK_GUNCEL_C[] lst2 = lst.Select(p => new RENVAREN_STOK_GUNCEL_C
                {
                    SG_ID = p.envanter.ID,
                    SALESCHANNEL_ID = p.SALES_CHANNEL_ID,
                    STORETYPE_ID = p.STORE_TYPE_ID,
                    REGION_ID = p.REGION_ID,
                    BY_ENV_MIKTAR = (int)p.envanter.INV.Value,
                    DEPO_DETAY_ID = p.envanter.WH_ID,
                    PRODUCT_ID = p.material.PRODUCT_ID,
                    SIZE_ID = p.material.SIZE_ID,
                    RENK_ID = p.material.COLOR_ID,
                    STYLE_ID = p.material.STYLE_ID,
                    STYLE_CODE = p.material.STYLE_ID,
                    OPTION_CODE = (int)p.material.OPTION_ID,
                    MAINGROUP_ID = p.material.MAINGROUP_ID,
                    PRODUCTTYPE_ID = p.material.PRODUCTTYPE_ID,
                    CATEGORY_ID = p.material.CATEGORY_ID,
                    SEASON_ID = (int)p.envanter.SEASON_ID.GetValueOrDefault(),
                    YOLDAKI_MIKTAR = (int)p.envanter.SHIP_INV.GetValueOrDefault(),
                    BY_GIRIS_MIKTAR = (int)p.envanter.IN_QTY.GetValueOrDefault(),
                    BY_NET_MIKTAR = (int)p.envanter.SALES_QTY.GetValueOrDefault(),
                    OPTION_SG_ORAN = (float)p.envanter.OPTION_STR_RATIO.GetValueOrDefault(),
                    ASORTI_FRACTURE = (float)p.envanter.ASORTI_FRACTURE.GetValueOrDefault(),
                    STR_QTY = p.STR_QTY,
                    ILK_SEVK_TARIHI = null,
                    SON_SEVK_TARIHI = null,
                    BUGUN_TOP_GIREN = p.DGT_GIREN,
                    BUGUN_TOP_CIKAN = p.DGT_CIKAN,
                    NET_ENVANTER = p.NET_MIKTAR,
                    ASORTI_ID = (int)p.envanter.ASORTI_ID,
                    TOP_SIP_MIKTAR =p.TOP_SIP,
                    TOP_SIP_SEVK_MIKTAR = p.TOP_SEVK,
                    OPTION_ID = p.material.OPTION_ID,
                    OPTION_AF = (float)p.envanter.OPTION_AF.GetValueOrDefault(),
                    ATTRIBUTE11_ID = p.material.ATTRIBUTE11_ID,
                    ATTRIBUTE18_ID = p.material.ATTRIBUTE18_ID,
                    ATTRIBUTE17_ID = p.material.ATTRIBUTE17_ID,
                    ATTRIBUTE19_ID = p.material.ATTRIBUTE19_ID,
                    ATTRIBUTE20_ID = p.material.ATTRIBUTE20_ID,
                    ATTRIBUTE3_ID = p.material.ATTRIBUTE3_ID,
                    MOATTRIBUTE1_ID = p.material.MOATTRIBUTE1_ID,
                    MOATTRIBUTE2_ID = p.material.MOATTRIBUTE2_ID,
                    ATTRIBUTE1_ID = p.material.ATTRIBUTE1_ID,
                    ATTRIBUTE2_ID = p.material.ATTRIBUTE2_ID,
                    CLASS_ID = p.material.CLASS_ID,
                    DIVISION_ID = p.material.DIVISION_ID,
                    DROP_ID = p.material.DROP_ID,
                    GENDER_ID = p.material.GENDER_ID,
                    SUBGROUP_ID = p.material.SUBGROUP_ID,
                    SEC = false

                }).ToArray<RENVAREN_STOK_GUNCEL_C>();
                return lst2;
            }
            else
            {
                // For the Guvenlik type, takes limitDeger from the first source formula on
                // OPTION_SG_ORAN, and gives 0 when there is none. The cast to int truncates, so a
                // limit of 2.9 gives 2 and 0.75 gives 0. The cast to TableLinkDagitimFormul throws
                // if the matching formula is another TableLink type.
                long ind = 0;
                if (de.dy==DagitimYontemiTipi.Guvenlik)ind = (int)de.kaynakFormuller.Where(p => p.FIELD_NAME == MATERIAL_FIELD_NAME.OPTION_SG_ORAN).Select(p => ((TableLinkDagitimFormul)p).limitDeger).DefaultIfEmpty(0f).FirstOrDefault();
                // Unlike the Sure branch, this call gets neither asp nor the order's date and
                // returns no season, so de.sezon is left untouched.
                var ENV_LIST = kul.Servisler.getDagitimClient().getEnvanterGuncelFiltre(tlf);
                // The project name picks the field mapping. The RENRIREX mapping also sets
                // PRODUCT_CODE but leaves out the DROP, CLASS, DIVISION, SUBGROUP and ATTRIBUTE
                // fields. The other mapping fills those fields and also sets RENK.
                if (proj== "RENRIREX")
                {
                    // NET_ENVANTER is computed here as INV + DGT_GIREN - DGT_CIKAN; for example
                    // INV 10, 3 in and 5 out give 8. If INV is null, the lifted sum is null and
                    // .Value throws, as it does for a null SEASON_ID.
                    return ENV_LIST.Select(p => new RENVAREN_STOK_GUNCEL_C
                    {
                        SG_ID = p.envanter.ID,
                        SALESCHANNEL_ID = p.SALES_CHANNEL_ID,
                        STORETYPE_ID = p.STORE_TYPE_ID,
                        REGION_ID = p.REGION_ID,
                        BY_ENV_MIKTAR = (int)p.envanter.INV.Value,
                        DEPO_DETAY_ID = p.envanter.WH_ID,
                        PRODUCT_ID = p.material.PRODUCT_ID,
                        PRODUCT_CODE = p.material.PRODUCT_ID,
                        SIZE_ID = p.material.SIZE_ID,
                        RENK_ID = p.material.COLOR_ID,
                        STYLE_ID = p.material.STYLE_ID,
                        STYLE_CODE = p.material.STYLE_ID,
                        OPTION_CODE = (int)p.material.OPTION_ID,
                        MAINGROUP_ID = p.material.MAINGROUP_ID,
                        PRODUCTTYPE_ID = p.material.PRODUCTTYPE_ID,
                        CATEGORY_ID = p.material.CATEGORY_ID,
                        SEASON_ID = (int)(p.envanter.SEASON_ID).Value,
                        YOLDAKI_MIKTAR = (int)p.envanter.SHIP_INV.GetValueOrDefault(),
                        BY_GIRIS_MIKTAR = (int)p.envanter.IN_QTY.GetValueOrDefault(),
                        BY_NET_MIKTAR = (int)p.envanter.SALES_QTY.GetValueOrDefault(),
                        OPTION_SG_ORAN = (float)p.envanter.OPTION_STR_RATIO.GetValueOrDefault(),
                        ASORTI_FRACTURE = (float)p.envanter.ASORTI_FRACTURE.GetValueOrDefault(),
                        STR_QTY = p.STR_QTY,
                        ILK_SEVK_TARIHI = null,
                        SON_SEVK_TARIHI = null,
                        BUGUN_TOP_GIREN = p.DGT_GIREN,
                        BUGUN_TOP_CIKAN = p.DGT_CIKAN,
                        NET_ENVANTER = (int)(p.envanter.INV + p.DGT_GIREN - p.DGT_CIKAN).Value,
                        ASORTI_ID = (int)p.envanter.ASORTI_ID,
                        TOP_SIP_MIKTAR = p.TOP_SIP,
                        TOP_SIP_SEVK_MIKTAR = p.TOP_SEVK,
                        OPTION_ID = p.material.OPTION_ID,
                        OPTION_AF = (float)p.envanter.OPTION_AF.GetValueOrDefault(),
                        GENDER_ID = p.material.GENDER_ID,
                        SEC=false
                }).ToArray<RENVAREN_STOK_GUNCEL_C>();
                }
                else return ENV_LIST.Select(p => new RENVAREN_STOK_GUNCEL_C
                {
                    SG_ID = p.envanter.ID,
                    SALESCHANNEL_ID = p.SALES_CHANNEL_ID,
                    STORETYPE_ID = p.STORE_TYPE_ID,
                    REGION_ID = p.REGION_ID,
                    BY_ENV_MIKTAR = (int)p.envanter.INV.Value,
                    DEPO_DETAY_ID = p.envanter.WH_ID,
                    PRODUCT_ID = p.material.PRODUCT_ID,
                    SIZE_ID = p.material.SIZE_ID,
                    RENK_ID = p.material.COLOR_ID,
                    RENK=p.material.COLOR_ID,
                    STYLE_ID = p.material.STYLE_ID,
                    STYLE_CODE = p.material.STYLE_ID,
                    OPTION_CODE = (int)p.material.OPTION_ID,
                    MAINGROUP_ID = p.material.MAINGROUP_ID,
                    PRODUCTTYPE_ID = p.material.PRODUCTTYPE_ID,
                    CATEGORY_ID = p.material.CATEGORY_ID,
                    SEASON_ID = (int)(p.envanter.SEASON_ID).Value,
                    YOLDAKI_MIKTAR = (int)p.envanter.SHIP_INV.GetValueOrDefault(),
                    BY_GIRIS_MIKTAR = (int)p.envanter.IN_QTY.GetValueOrDefault(),
                    BY_NET_MIKTAR = (int)p.envanter.SALES_QTY.GetValueOrDefault(),
                    OPTION_SG_ORAN = (float)p.envanter.OPTION_STR_RATIO.GetValueOrDefault(),
                    ASORTI_FRACTURE = (float)p.envanter.ASORTI_FRACTURE.GetValueOrDefault(),
                    STR_QTY = p.STR_QTY,
                    ILK_SEVK_TARIHI = null,
                    SON_SEVK_TARIHI = null,
                    BUGUN_TOP_GIREN = p.DGT_GIREN,
                    BUGUN_TOP_CIKAN = p.DGT_CIKAN,
                    NET_ENVANTER = (int)(p.envanter.INV + p.DGT_GIREN - p.DGT_CIKAN).Value,
                    ASORTI_ID = (int)p.envanter.ASORTI_ID,
                    TOP_SIP_MIKTAR = p.TOP_SIP,
                    TOP_SIP_SEVK_MIKTAR = p.TOP_SEVK,
                    OPTION_ID = p.material.OPTION_ID,
                    OPTION_AF = (float)p.envanter.OPTION_AF.GetValueOrDefault(),
                    GENDER_ID = p.material.GENDER_ID,
                    DROP_ID=p.material.DROP_ID,
                    ATTRIBUTE11_ID=p.material.ATTRIBUTE11_ID,
                    ATTRIBUTE17_ID=p.material.ATTRIBUTE17_ID,
                    ATTRIBUTE18_ID=p.material.ATTRIBUTE18_ID,
                    ATTRIBUTE19_ID=p.material.ATTRIBUTE19_ID,
                    ATTRIBUTE20_ID=p.material.ATTRIBUTE20_ID,
                    ATTRIBUTE3_ID=p.material.ATTRIBUTE3_ID,
                    MOATTRIBUTE1_ID=p.material.MOATTRIBUTE1_ID,
                    MOATTRIBUTE2_ID=p.material.MOATTRIBUTE2_ID,
                    ATTRIBUTE1_ID=p.material.ATTRIBUTE1_ID,
                    ATTRIBUTE2_ID=p.material.ATTRIBUTE2_ID,
                    CLASS_ID=p.material.CLASS_ID,
                    DIVISION_ID=p.material.DIVISION_ID,
                    SUBGROUP_ID=p.material.SUBGROUP_ID,
                    SEC=false
                }).ToArray<RENVAREN_STOK_GUNCEL_C>();
            }
        }

        /// <summary>
        /// Same mapping as the non-RENRIREX branch of getKaynak, but it reads from the TrTo filter
        /// call and does not check the project or the distribution type.
        /// </summary>
        public RENVAREN_STOK_GUNCEL_C[] getKaynakTrTo(TableLinkFiltre[] tlf,bool asp)
        {
            string proj = kul.Servisler.getDagitimClient().getProject();
            // Same filter array as getKaynak but through the TrTo service call; asp is not passed
            // on.
            var ENV_LIST = kul.Servisler.getDagitimClient().getEnvanterGuncelFiltreTrTo(tlf);
            // The field list matches the non-RENRIREX branch of getKaynak field for field, so a
            // field added to one mapping has to be added to the other for the grids to agree.
            return ENV_LIST.Select(p => new RENVAREN_STOK_GUNCEL_C
            {
                SG_ID = p.envanter.ID,
                SALESCHANNEL_ID = p.SALES_CHANNEL_ID,
                STORETYPE_ID = p.STORE_TYPE_ID,
                REGION_ID = p.REGION_ID,
                BY_ENV_MIKTAR = (int)p.envanter.INV.Value,
                DEPO_DETAY_ID = p.envanter.WH_ID,
                PRODUCT_ID = p.material.PRODUCT_ID,
                SIZE_ID = p.material.SIZE_ID,
                RENK_ID = p.material.COLOR_ID,
                RENK=p.material.COLOR_ID,
                STYLE_ID = p.material.STYLE_ID,
                STYLE_CODE = p.material.STYLE_ID,
                OPTION_CODE = (int)p.material.OPTION_ID,
                MAINGROUP_ID = p.material.MAINGROUP_ID,
                PRODUCTTYPE_ID = p.material.PRODUCTTYPE_ID,
                CATEGORY_ID = p.material.CATEGORY_ID,
                SEASON_ID = (int)(p.envanter.SEASON_ID).Value,
                YOLDAKI_MIKTAR = (int)p.envanter.SHIP_INV.GetValueOrDefault(),
                BY_GIRIS_MIKTAR = (int)p.envanter.IN_QTY.GetValueOrDefault(),
                BY_NET_MIKTAR = (int)p.envanter.SALES_QTY.GetValueOrDefault(),
                OPTION_SG_ORAN = (float)p.envanter.OPTION_STR_RATIO.GetValueOrDefault(),
                ASORTI_FRACTURE = (float)p.envanter.ASORTI_FRACTURE.GetValueOrDefault(),
                STR_QTY = p.STR_QTY,
                ILK_SEVK_TARIHI = null,
                SON_SEVK_TARIHI = null,
                BUGUN_TOP_GIREN = p.DGT_GIREN,
                BUGUN_TOP_CIKAN = p.DGT_CIKAN,
                NET_ENVANTER = (int)(p.envanter.INV + p.DGT_GIREN - p.DGT_CIKAN).Value,
                ASORTI_ID = (int)p.envanter.ASORTI_ID,
                TOP_SIP_MIKTAR = p.TOP_SIP,
                TOP_SIP_SEVK_MIKTAR = p.TOP_SEVK,
                OPTION_ID = p.material.OPTION_ID,
                OPTION_AF = (float)p.envanter.OPTION_AF.GetValueOrDefault(),
                GENDER_ID = p.material.GENDER_ID,
                DROP_ID = p.material.DROP_ID,
                ATTRIBUTE11_ID = p.material.ATTRIBUTE11_ID,
                ATTRIBUTE17_ID = p.material.ATTRIBUTE17_ID,
                ATTRIBUTE18_ID = p.material.ATTRIBUTE18_ID,
                ATTRIBUTE19_ID = p.material.ATTRIBUTE19_ID,
                ATTRIBUTE20_ID = p.material.ATTRIBUTE20_ID,
                ATTRIBUTE3_ID = p.material.ATTRIBUTE3_ID,
                MOATTRIBUTE1_ID = p.material.MOATTRIBUTE1_ID,
                MOATTRIBUTE2_ID = p.material.MOATTRIBUTE2_ID,
                ATTRIBUTE1_ID = p.material.ATTRIBUTE1_ID,
                ATTRIBUTE2_ID = p.material.ATTRIBUTE2_ID,
                CLASS_ID = p.material.CLASS_ID,
                DIVISION_ID = p.material.DIVISION_ID,
                SUBGROUP_ID = p.material.SUBGROUP_ID,
                SEC = false
            }).ToArray<RENVAREN_STOK_GUNCEL_C>();
        }

        /// <summary>
        /// Maps order-collection rows to a narrower set of fields, with no store type, region,
        /// category, attribute or assortment-fraction values. SEASON_ID, SHIP_INV, IN_QTY,
        /// SALES_QTY and OPTION_OPTION_STR_RATIO all use .Value here, so a null in any of them
        /// throws InvalidOperationException, where getKaynak would map it to 0.
        /// </summary>
        public RENVAREN_STOK_GUNCEL_C[] getSiparisToplama(TableLinkFiltre[] tlf)
        {
            var resp = kul.Servisler.getDagitimClient().getSiparisToplama(tlf);
            // NET_ENVANTER uses the same INV plus incoming minus outgoing formula as getKaynak, so
            // 10 + 3 - 5 gives 8.
            return resp.Select(p=>new RENVAREN_STOK_GUNCEL_C
            {
                SG_ID=p.envanter.ID,
                SALESCHANNEL_ID=p.SALES_CHANNEL_ID,
                BY_ENV_MIKTAR=(int)p.envanter.INV.Value,
                DEPO_DETAY_ID=p.envanter.WH_ID,
                PRODUCT_ID=p.material.PRODUCT_ID,
                SIZE_ID=p.material.SIZE_ID,
                RENK_ID=p.material.COLOR_ID,
                STYLE_ID=p.material.STYLE_ID,
                STYLE_CODE=p.material.STYLE_ID,
                MAINGROUP_ID=p.material.MAINGROUP_ID,
                SEASON_ID=(int)p.envanter.SEASON_ID.Value,
                YOLDAKI_MIKTAR=(int)p.envanter.SHIP_INV.Value,
                BY_GIRIS_MIKTAR=(int)p.envanter.IN_QTY.Value,
                BY_NET_MIKTAR=(int)p.envanter.SALES_QTY.Value,
                OPTION_SG_ORAN=(float)p.envanter.OPTION_STR_RATIO.Value,
                STR_QTY=p.STR_QTY,
                ILK_SEVK_TARIHI=null,
                SON_SEVK_TARIHI=null,
                BUGUN_TOP_GIREN=p.DGT_GIREN,
                BUGUN_TOP_CIKAN=p.DGT_CIKAN,
                NET_ENVANTER=(int)(p.envanter.INV+p.DGT_GIREN-p.DGT_CIKAN).Value,
                ASORTI_ID=(int)p.envanter.ASORTI_ID,
                TOP_SIP_MIKTAR=p.TOP_SIP,
                TOP_SIP_SEVK_MIKTAR=p.TOP_SEVK,
                OPTION_ID=p.material.OPTION_ID,
                SEC=false
            }).ToArray<RENVAREN_STOK_GUNCEL_C>();
        }

        /// <summary>
        /// Returns the service's target store rows without mapping. ToArray passes a new array
        /// holding the same filter objects and throws ArgumentNullException when tlf is null.
        /// </summary>
        public RENVAREN_DGT_SUBE_S[] getHedef(TableLinkFiltre[] tlf)
        {
            return kul.Servisler.getDagitimClient().getDgtSubeList(tlf.ToArray());
        }

        /// <summary>
        /// Subclasses build their filter controls inside the two source group boxes and the one
        /// target group box passed in.
        /// </summary>
        public abstract void hareketFiltreleriniHazirla1(GroupControl gcxKaynak1, GroupControl gcxKaynak2, GroupControl gcxHedef);

        /// <summary>
        /// Called with the source pivot grid when it is clicked; each subclass decides how the
        /// click changes the source filters.
        /// </summary>
        public abstract void filtreClickKaynak(PivotGridControl pg);

        /// <summary>
        /// Target-side counterpart of filtreClickKaynak, given the target pivot grid.
        /// </summary>
        public abstract void filtreClickHedef(PivotGridControl pg);

        /// <summary>
        /// Runs the distribution for the current de and returns an int whose meaning each subclass
        /// defines.
        /// </summary>
        public abstract int dagit();

        /// <summary>
        /// The class declares no base types, so it is not IDisposable; a using statement cannot
        /// call this, and callers must call Dispose explicitly.
        /// </summary>
        public abstract void Dispose();
    }
}
