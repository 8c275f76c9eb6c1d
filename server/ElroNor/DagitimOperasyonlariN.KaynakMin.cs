/*
 * Creates, updates and deletes SOURCE_MIN rows from the surrogate objects that service callers
 * send, all through the shared UOWSc unit of work. Each method copies the same six fields between
 * surrogate and entity and calls SaveChanges itself. Any exception is rethrown as a FaultException
 * that carries only its message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Linq.Dynamic;
using EltevanRepositoryLibrary;
using EltevanEntityLibrary;
using EltevanSurrogateLibrary;
using ControllerLib.Base;
using System.Data.Entity;
using EltevanEntitiyLibrarySc;

namespace ElroNor
{
    public partial class DagitimOperasyonlariN : BaseDbControllerWithUser
    {
        public void updateSourceMin(EltevanSurrogateLibrary.Dagitim.SOURCE_MIN_S item)
        {
            try
            {
                // FirstOrDefault yields null when no row has this ID, so the next assignment
                // throws and the caller receives a FaultException.
                SOURCE_MIN kaynakMin = UOWSc.getRepository<SOURCE_MIN>().SearchFor(x => x.ID == item.ID).FirstOrDefault();
                kaynakMin.MATERIAL_ATTRIBUTE1_ID = item.MATERIAL_ATTRIBUTE1_ID;
                kaynakMin.MATERIAL_ATTRIBUTE2_ID = item.MATERIAL_ATTRIBUTE2_ID;
                kaynakMin.MATERIAL_ATTRIBUTE3_ID = item.MATERIAL_ATTRIBUTE3_ID;
                kaynakMin.STORE_ID = item.STORE_ID;
                kaynakMin.MAIN_SIZE = item.MAIN_SIZE;
                kaynakMin.MIN_QTY = item.MIN_QTY;
                // The changes are made on the tracked entity and are written only when SaveChanges
                // runs.
                UOWSc.SaveChanges();
            }
            catch (Exception ex)
            {
                // Only ex.Message reaches the client, so inner exception details are not passed
                // on.
                throw new FaultException(ex.Message);
            }
        }

        public void insertSourceMin(EltevanSurrogateLibrary.Dagitim.SOURCE_MIN_S item)
        {
            SOURCE_MIN kaynakMin = new SOURCE_MIN();
            try
            {
                kaynakMin.MATERIAL_ATTRIBUTE1_ID = item.MATERIAL_ATTRIBUTE1_ID;
                kaynakMin.MATERIAL_ATTRIBUTE2_ID = item.MATERIAL_ATTRIBUTE2_ID;
                kaynakMin.MATERIAL_ATTRIBUTE3_ID = item.MATERIAL_ATTRIBUTE3_ID;
                kaynakMin.STORE_ID = item.STORE_ID;
                kaynakMin.MAIN_SIZE = item.MAIN_SIZE;
                kaynakMin.MIN_QTY = item.MIN_QTY;
                // Add only stages the new row, and the following SaveChanges writes it.
                UOWSc.getRepository<SOURCE_MIN>().Add(kaynakMin);
                UOWSc.SaveChanges();
            }
            catch (Exception ex)
            {
                throw new FaultException(ex.Message);
            }
        }

        public int deleteSourceMin(EltevanSurrogateLibrary.Dagitim.SOURCE_MIN_S msdet)
        {
            try
            {
                SOURCE_MIN kaynakMin = UOWSc.getRepository<SOURCE_MIN>().SearchFor(x => x.ID == msdet.ID).FirstOrDefault();
                UOWSc.getRepository<SOURCE_MIN>().Remove(kaynakMin);
                UOWSc.SaveChanges();
                // The removed entity is still in memory, so its ID can be read after the delete.
                return (int)kaynakMin.ID;
            }
            catch (Exception ex)
            {

                throw new FaultException(ex.Message);
            }
        }
    }
}
