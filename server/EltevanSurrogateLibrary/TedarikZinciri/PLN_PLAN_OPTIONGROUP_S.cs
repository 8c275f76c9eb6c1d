/*
 * One summed plan cell. PlanController.getOptionGroup fills one per option, supplier, year and
 * week; MIKTAR is the group total and VERSION_ID is copied from the request.
 */
using System.Runtime.Serialization;

namespace EltevanSurrogateLibrary.TedarikZinciri
{
    [DataContract]
    public class PLN_PLAN_OPTIONGROUP_S
    {
        [DataMember]
        public long OPTION_ID { get; set; }
        [DataMember]
        public long TEDARIKCI_ID { get; set; }
        [DataMember]
        public int VERSION_ID { get; set; }
        [DataMember]
        public int YEAR { get; set; }
        [DataMember]
        public int WEEK { get; set; }
        [DataMember]
        public decimal MIKTAR { get; set; }
    }
}
