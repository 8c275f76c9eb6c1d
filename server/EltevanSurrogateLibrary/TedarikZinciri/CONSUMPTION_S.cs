/*
 * A consumption master with its detail lines. ConsumptionController.insert and updateBatch read
 * only SUPPLIER_ID and SEASON_ID from the master.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
using EltevanEntitiyLibrarySc;

namespace EltevanSurrogateLibrary.TedarikZinciri
{
    [DataContract]
    public class CONSUMPTION_S
    {
        [DataMember]
        public CONSUMPTION_MASTER MASTER { get; set; }
        [DataMember]
        public List<CONSUMPTION_DETAIL_S> DETAILS { get; set; }
    }
}
