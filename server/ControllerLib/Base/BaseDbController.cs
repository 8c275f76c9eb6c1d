using EltevanEntityLibrary;
using EltevanEntityLibrary.UnitOfWorks;
using EltevanEntitiyLibrarySc;

namespace ControllerLib.Base
{
    /// <summary>
    /// Base of every controller: the two database contexts and the unit of work over the Sc context.
    /// </summary>
    public abstract class BaseDbController
    {
        protected DataportEntities dpe;
        protected DataPortEntitiesSc dpeSc;
        protected UnitOfWork UOWSc;

        public BaseDbController()
        {
            dpe = new DataportEntities();
            dpeSc = new DataPortEntitiesSc();
            UOWSc = new UnitOfWork(dpeSc);
        }
    }
}
