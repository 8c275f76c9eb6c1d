/*
 * A colour's id, code and name. ScmSasController.getRenkList fills ADI from the colour's NAME
 * column.
 */
using System.Runtime.Serialization;

namespace EltevanSurrogateLibrary.Material
{
    [DataContract]
    public class MATERIAL_COLOR_S
    {
        [DataMember]
        public long ID { get; set; }
        [DataMember]
        public string CODE { get; set; }
        [DataMember]
        public string ADI { get; set; }
    }
}
