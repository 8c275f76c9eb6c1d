using System.Collections.Generic;
using System.Runtime.Serialization;
using ElroNor.sapTransferEmri;
using EltevanSurrogateLibrary.Dagitim;

namespace EltevanEntityLibrary.ApiEntities
{
    /// <summary>
    /// The outcome of an operation: the object it produced and its errors (none when it succeeded).
    /// The objects it carries over the service (ObjectResult) are known types of its contract.
    /// </summary>
    [KnownType(typeof(ZVKRD_TRANSFER_EMRIResponse))]
    [KnownType(typeof(TRANSFER_DETAY_S))]
    public class OperationResult
    {
        public object ObjectResult { get; set; }
        public List<OperationResultError> Errors { get; set; } = new List<OperationResultError>();
        public BasariDurumu BasariDurumu => Errors.Count == 0 ? BasariDurumu.HataYok : BasariDurumu.Hata;

        public void AddError(OperationResultError error) => Errors.Add(error);
    }
}
