/*
 * One option's consumed quantity. ConsumptionController reads and writes these as the detail lines
 * of a consumption master.
 */
using System.Runtime.Serialization;

namespace EltevanSurrogateLibrary.TedarikZinciri
{
    [DataContract]
    public class CONSUMPTION_DETAIL_S
    {
        [DataMember]
        public long OPTION_ID { get; set; }
        [DataMember]
        public double QUANTITY { get; set; }
    }
}
