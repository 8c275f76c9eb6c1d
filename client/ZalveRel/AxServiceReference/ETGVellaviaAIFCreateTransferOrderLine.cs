/*
 * One line of a transfer order: the item id and its quantity, sent as a decimal.
 */
using System.Runtime.Serialization;

namespace ZalveRel.AxServiceReference
{
    [DataContract(Namespace = "urn:renvaren:ax:transferorder")]
    public class ETGVellaviaAIFCreateTransferOrderLine
    {
        [DataMember] public string itemId { get; set; }
        [DataMember] public decimal qty { get; set; }
    }
}
