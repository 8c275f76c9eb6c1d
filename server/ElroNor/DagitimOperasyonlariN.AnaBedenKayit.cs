/*
 * Creates, updates and deletes MAIN_SIZE rows from MAIN_SIZE_S objects through the shared unit of
 * work UOWSc, calling SaveChanges after each change. Any exception is rethrown as a FaultException
 * that carries only the original message, so callers across the service boundary get the text but
 * not the exception type.
 */
using ControllerLib.Base;
using EltevanEntitiyLibrarySc;
using EltevanSurrogateLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using EltevanSurrogateLibrary.Dagitim;
using System.ServiceModel;
using System.Data.Entity;

namespace ElroNor
{
    public partial class DagitimOperasyonlariN : BaseDbControllerWithUser
    {
        public void updateMainSize(MAIN_SIZE_S item)
        {
            try
            {
                // Looks up the row by ID. If no row matches, FirstOrDefault returns null, and the
                // first assignment below throws, which surfaces as a FaultException.
                MAIN_SIZE mSizeUp = UOWSc.getRepository<MAIN_SIZE>()
                    .SearchFor(x => x.ID == item.ID).FirstOrDefault();

                mSizeUp.MATERIAL_ATTRIBUTE1_ID = item.MATERIAL_ATTRIBUTE1_ID;
                mSizeUp.MATERIAL_ATTRIBUTE2_ID = item.MATERIAL_ATTRIBUTE2_ID;
                mSizeUp.MATERIAL_ATTRIBUTE3_ID = item.MATERIAL_ATTRIBUTE3_ID;
                mSizeUp.SIZE_ID = item.SIZE_ID;
                // The entity property is MAIN_SIZE1 while the incoming object calls it MAIN_SIZE.
                mSizeUp.MAIN_SIZE1 = item.MAIN_SIZE;
                UOWSc.SaveChanges();
            }
            catch (Exception ex)
            {
                throw new FaultException(ex.Message);
            }
        }
        public void insertMainSize(MAIN_SIZE_S item)
        {
            MAIN_SIZE mainSize = new MAIN_SIZE();
            try
            {
                mainSize.MATERIAL_ATTRIBUTE1_ID = item.MATERIAL_ATTRIBUTE1_ID;
                mainSize.MATERIAL_ATTRIBUTE2_ID = item.MATERIAL_ATTRIBUTE2_ID;
                mainSize.MATERIAL_ATTRIBUTE3_ID = item.MATERIAL_ATTRIBUTE3_ID;
                mainSize.SIZE_ID = item.SIZE_ID;
                mainSize.MAIN_SIZE1 = item.MAIN_SIZE;
                // ID is not copied, so the new row's key is whatever the store assigns when
                // saving.
                UOWSc.getRepository<MAIN_SIZE>().Add(mainSize);
                UOWSc.SaveChanges();
            }
            catch (Exception ex)
            {
                throw new FaultException(ex.Message);
            }
        }
        public int deleteMainSize(MAIN_SIZE_S msdet)
        {   
            int inserted = 0;
            // This new instance is replaced by the lookup result before it is used.
            MAIN_SIZE ms = new MAIN_SIZE();
            try
            {
                ms = UOWSc.getRepository<MAIN_SIZE>()
                       .SearchFor(x => x.ID == msdet.ID).FirstOrDefault();
                UOWSc.getRepository<MAIN_SIZE>().Remove(ms);
                UOWSc.SaveChanges();
                // On success the method returns the removed row's ID, read from the entity after
                // SaveChanges.
                inserted = (int)ms.ID;
            }

            catch (Exception ex)
            {
                throw new FaultException(ex.Message);

            }
            return inserted;
        }

    }
}
