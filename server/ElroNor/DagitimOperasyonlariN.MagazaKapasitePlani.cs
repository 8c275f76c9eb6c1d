/*
 * Loads and saves weekly plan lines that hold a QTY and SKU_QTY per store, product type, gender, a
 * third material attribute and merch year/week. Each load method starts from rows returned by a
 * dpeSc function and left-joins the saved STORE_CPC_PLAN lines, so every initial row comes back:
 * with saved quantities when a line matches and zeros when none does. updateStoreCpcPlan takes
 * such a row back and, in one transaction, either inserts a line or overwrites the matching line's
 * quantities, using findStoreCpcPlan to choose. A saved line with a null STORE_ID is matched as
 * store 1 in every lookup.
 */
using ControllerLib.Base;
using EltevanEntitiyLibrarySc;
using EltevanSurrogateLibrary.Dagitim;
using System;
using System.Linq;
using System.Linq.Dynamic;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using System.Xml.XPath;

namespace ElroNor
{
    public partial class DagitimOperasyonlariN : BaseDbControllerWithUser
    {
        /// <summary>
        /// Puts BRAND_ID into MATERIAL_ATTRIBUTE3 and fixes COMPANY_ID at 1, so a row sent back
        /// unchanged to updateStoreCpcPlan is saved under company 1 with the brand as its third
        /// attribute. Example: an initial row for week 12 with no saved line comes back with ID 0,
        /// QTY 0 and SKU_QTY 0, because DefaultIfEmpty supplies the default line and only those
        /// three fields are read from it.
        /// </summary>
        public STORE_CPC_PLAN_S[] getInitialStoreCpcPlan(Int64 cid, Int64 stid)
        {
            // Left join of the initial plan rows to saved plan lines of company 1 on store, product
            // type, gender, brand and merch year/week. A saved line with a null STORE_ID is matched
            // as store 1.
            return (from p in dpeSc.INITIAL_STORE_CPC_PLN(stid)
                    join sc in dpeSc.STORE_CPC_PLAN on 
                        new { p.BRAND_ID,p.STORE_ID,p.PRODUCTTYPE_ID,p.GENDER_ID, p.MERCH_YEAR, p.MERCH_WEEK, COMPANY_ID = (long?)1 } equals
                        new { BRAND_ID = sc.MATERIAL_ATTRIBUTE3_ID, STORE_ID = sc.STORE_ID ?? 1, PRODUCTTYPE_ID = sc.MATERIAL_ATTRIBUTE1_ID, GENDER_ID = sc.MATERIAL_ATTRIBUTE2_ID,
                            sc.MERCH_YEAR, sc.MERCH_WEEK, sc.COMPANY_ID }
                            into scl
                    from scs in scl.DefaultIfEmpty(new STORE_CPC_PLAN()
                    {
                        MATERIAL_ATTRIBUTE1_ID = p.PRODUCTTYPE_ID,
                        MATERIAL_ATTRIBUTE2_ID = p.GENDER_ID,
                        MATERIAL_ATTRIBUTE3_ID = p.BRAND_ID,
                        MERCH_WEEK = p.MERCH_WEEK,
                        MERCH_YEAR = p.MERCH_YEAR,
                        STORE_ID = p.STORE_ID,
                        ID = 0,
                        QTY = 0,
                        SKU_QTY = 0

                    })
                    select new STORE_CPC_PLAN_S()
                    {
                        // COMPANY_ID is always 1 in this result, as is that of the joined line.
                        COMPANY_ID = 1,
                        MATERIAL_ATTRIBUTE1_VAL = p.PRODUCTTYPE,
                        MATERIAL_ATTRIBUTE2_VAL = p.GENDER,
                        MATERIAL_ATTRIBUTE3_VAL = p.BRAND,
                        MERCH_MONTH = p.MERCH_MONTH,
                        MERCH_WEEK = p.MERCH_WEEK,
                        MERCH_YEAR = p.MERCH_YEAR,
                        MATERIAL_ATTRIBUTE1_ID = p.PRODUCTTYPE_ID,
                        MATERIAL_ATTRIBUTE2_ID = p.GENDER_ID,
                        MATERIAL_ATTRIBUTE3_ID = p.BRAND_ID,
                        MONTH = p.MERCH_MONTH_NAME,
                        STORE_ID = p.STORE_ID,
                        STORE = p.STORE_NAME,
                        ID = scs.ID,
                        QTY = scs.QTY,
                        SKU_QTY = scs.SKU_QTY,
                        CPC_LIMIT = p.CPC_LIMIT

                    }).ToArray();

            



        }


        /// <summary>
        /// Unlike the per-store load, this matches the initial row's BRAND_ID against the saved
        /// COMPANY_ID and its MAINGROUP_ID against MATERIAL_ATTRIBUTE3_ID, and returns BRAND_ID as
        /// COMPANY_ID. A row sent back to updateStoreCpcPlan therefore keeps the same key and finds
        /// the same line. It adds STORE_CODE and has no CPC_LIMIT.
        /// </summary>
        public STORE_CPC_PLAN_S[] getInitialCpcPlan(Int64 cid)
        {
          
            // The default line sets no COMPANY_ID; this has no effect, because only ID, QTY and
            // SKU_QTY are read from it.
            return (from p in dpeSc.INITIAL_CPC_PLN()
                    join sc in dpeSc.STORE_CPC_PLAN on
                        new { p.BRAND_ID, p.STORE_ID, p.PRODUCTTYPE_ID, p.GENDER_ID,p.MAINGROUP_ID, p.MERCH_YEAR, p.MERCH_WEEK } equals
                        new { BRAND_ID = sc.COMPANY_ID, STORE_ID = sc.STORE_ID ?? 1, PRODUCTTYPE_ID = sc.MATERIAL_ATTRIBUTE1_ID, GENDER_ID = sc.MATERIAL_ATTRIBUTE2_ID,
                            MAINGROUP_ID = sc.MATERIAL_ATTRIBUTE3_ID,
                            sc.MERCH_YEAR, sc.MERCH_WEEK }
                            into scl
                    from scs in scl.DefaultIfEmpty(new STORE_CPC_PLAN()
                    {
                        MATERIAL_ATTRIBUTE1_ID = p.PRODUCTTYPE_ID,
                        MATERIAL_ATTRIBUTE2_ID = p.GENDER_ID,
                        MATERIAL_ATTRIBUTE3_ID = p.MAINGROUP_ID,
                        MERCH_WEEK = p.MERCH_WEEK,
                        MERCH_YEAR = p.MERCH_YEAR,
                        STORE_ID = p.STORE_ID,
                        ID = 0,
                        QTY = 0,
                        SKU_QTY = 0

                    })
                    select new STORE_CPC_PLAN_S()
                    {
                        COMPANY_ID = p.BRAND_ID,
                        MATERIAL_ATTRIBUTE1_VAL = p.PRODUCTTYPE,
                        MATERIAL_ATTRIBUTE2_VAL = p.GENDER,
                        MATERIAL_ATTRIBUTE3_VAL = p.MAINGROUP,
                        MERCH_MONTH = p.MERCH_MONTH,
                        MERCH_WEEK = p.MERCH_WEEK,
                        MERCH_YEAR = p.MERCH_YEAR,
                        MATERIAL_ATTRIBUTE1_ID = p.PRODUCTTYPE_ID,
                        MATERIAL_ATTRIBUTE2_ID = p.GENDER_ID,
                        MATERIAL_ATTRIBUTE3_ID = p.MAINGROUP_ID,
                        MONTH = p.MERCH_MONTH_NAME,
                        STORE_ID = p.STORE_ID,
                        STORE = p.STORE_NAME,
                        STORE_CODE = p.STORE_CODE,
                        ID = scs.ID,
                        QTY = scs.QTY,
                        SKU_QTY = scs.SKU_QTY,


                    }).ToArray();






        }



        /// <summary>
        /// A line counts as existing when all seven key fields match, including COMPANY_ID; a line
        /// with a null STORE_ID counts as store 1, as the per-store load shows it. Only the first
        /// match is looked at.
        /// </summary>
        public bool findStoreCpcPlan(STORE_CPC_PLAN_S item)
        {
            // updateStoreCpcPlan repeats this predicate to fetch the line, so both must change
            // together. Otherwise an existing line could be missed and a second one inserted, or
            // the fetch could return null.
            var plan = dpeSc.STORE_CPC_PLAN.Where(p => p.MATERIAL_ATTRIBUTE1_ID == item.MATERIAL_ATTRIBUTE1_ID &&
                                            p.MATERIAL_ATTRIBUTE2_ID == item.MATERIAL_ATTRIBUTE2_ID &&
                                            p.MATERIAL_ATTRIBUTE3_ID == item.MATERIAL_ATTRIBUTE3_ID &&
                                            p.MERCH_YEAR == item.MERCH_YEAR &&
                                            p.MERCH_WEEK == item.MERCH_WEEK &&
                                            (p.STORE_ID ?? 1) == item.STORE_ID &&
                                            p.COMPANY_ID == item.COMPANY_ID).FirstOrDefault();

            if (plan != null) return true; else return false;
        }


        /// <summary>
        /// Key fields are written exactly as the row holds them, so a row from getInitialCpcPlan
        /// stores the brand in COMPANY_ID and the main group in MATERIAL_ATTRIBUTE3_ID.
        /// </summary>
        public void updateStoreCpcPlan(STORE_CPC_PLAN_S item)
        {
            // The transaction covers the lookup, the insert or change, and SaveChanges. It is
            // committed only after SaveChanges succeeds.
            var transaction = dpeSc.Database.BeginTransaction();

            try
            {
                if (!findStoreCpcPlan(item))
                {

                    STORE_CPC_PLAN _line = new STORE_CPC_PLAN();


                    // A new line takes STORE_ID as given, so store 1 is stored as 1. An existing
                    // line with a null STORE_ID is matched as store 1 and stays null.
                    _line.STORE_ID = item.STORE_ID;
                    _line.COMPANY_ID= item.COMPANY_ID;
                    _line.MATERIAL_ATTRIBUTE1_ID = item.MATERIAL_ATTRIBUTE1_ID;
                    _line.MATERIAL_ATTRIBUTE2_ID = item.MATERIAL_ATTRIBUTE2_ID;
                    _line.MATERIAL_ATTRIBUTE3_ID = item.MATERIAL_ATTRIBUTE3_ID;
                    _line.MERCH_YEAR = item.MERCH_YEAR;
                    _line.MERCH_WEEK = item.MERCH_WEEK;
                    _line.QTY = item.QTY;
                    _line.SKU_QTY = item.SKU_QTY;

                    dpeSc.STORE_CPC_PLAN.Add(_line);


                }
                else
                {
                    // With several matches, only the first row this query returns gets the new
                    // quantities.
                    STORE_CPC_PLAN _line = dpeSc.STORE_CPC_PLAN.Where(p => p.MATERIAL_ATTRIBUTE1_ID == item.MATERIAL_ATTRIBUTE1_ID &&
                                            p.MATERIAL_ATTRIBUTE2_ID == item.MATERIAL_ATTRIBUTE2_ID &&
                                            p.MATERIAL_ATTRIBUTE3_ID == item.MATERIAL_ATTRIBUTE3_ID &&
                                            p.MERCH_YEAR == item.MERCH_YEAR &&
                                            p.MERCH_WEEK == item.MERCH_WEEK &&
                                            (p.STORE_ID ?? 1) == item.STORE_ID &&
                                            p.COMPANY_ID == item.COMPANY_ID).FirstOrDefault();

                    // Only the quantities change; the matched line keeps its stored key fields.
                    _line.SKU_QTY = item.SKU_QTY;
                    _line.QTY = item.QTY;

                }

                dpeSc.SaveChanges();
                transaction.Commit();
            }
            catch (Exception ex)
            {
                // Any failure, including one from SaveChanges, is rolled back and reaches the
                // caller as a FaultException carrying only the message text, without the original
                // exception type.
                transaction.Rollback();
                throw new FaultException(ex.Message);
            }
        }
   

       
      

    }
}
