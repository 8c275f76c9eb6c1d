using System.Collections.Generic;

namespace EltevanEntityLibrary.ApiEntities
{
    /// <summary>
    /// The outcome of an operation: the object it produced and its errors (none when it succeeded).
    /// </summary>
    public class OperationResult
    {
        public object ObjectResult { get; set; }
        public List<OperationResultError> Errors { get; set; } = new List<OperationResultError>();
        public BasariDurumu BasariDurumu => Errors.Count == 0 ? BasariDurumu.HataYok : BasariDurumu.Hata;

        public void AddError(OperationResultError error) => Errors.Add(error);
    }
}
