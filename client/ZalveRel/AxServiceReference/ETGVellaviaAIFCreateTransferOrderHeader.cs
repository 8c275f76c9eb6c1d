using System;
using System.Runtime.Serialization;

namespace ZalveRel.AxServiceReference
{
    // A transfer order for the Axapta: from and to warehouse, ship and receive date, and its lines.
    [DataContract(Namespace = "urn:renvaren:ax:transferorder")]
    public class ETGVellaviaAIFCreateTransferOrderHeader
    {
        [DataMember] public string inventLocationIdFrom { get; set; }
        [DataMember] public string inventLocationIdTo { get; set; }
        [DataMember] public DateTime shipDate { get; set; }
        [DataMember] public DateTime receiveDate { get; set; }
        [DataMember] public ETGVellaviaAIFCreateTransferOrderLine[] lines { get; set; }
    }
}
