/*
 * Bundles one QC_INLINE_MASTER entity with its list of QC_INLINE_DETAIL entities, so both travel
 * as one object.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using EltevanEntitiyLibrarySc;

namespace EltevanSurrogateLibrary.TedarikZinciri
{
    [DataContract]
    public class INLINE_S
    {
        [DataMember]
        public QC_INLINE_MASTER master { get; set; }
        [DataMember]
        public List<QC_INLINE_DETAIL> details { get; set; }
    }
}
