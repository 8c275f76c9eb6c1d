/*
 * Bundles a QC_TESTINFO_MASTER entity with its QC_TESTINFO_DETAIL entities, so a test info record
 * travels as one object.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using EltevanEntitiyLibrarySc;

namespace EltevanSurrogateLibrary.TedarikZinciri
{
    [DataContract]
    public class RENVAREN_QCINFO_S
    {
        [DataMember]
        public QC_TESTINFO_MASTER master { get; set; }
        [DataMember]
        public List<QC_TESTINFO_DETAIL> details { get; set; }
    }
}
