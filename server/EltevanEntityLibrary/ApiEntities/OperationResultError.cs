namespace EltevanEntityLibrary.ApiEntities
{
    /// <summary>
    /// An error of an operation: a code and a message.
    /// </summary>
    public class OperationResultError
    {
        public OperationResultError()
        {
        }

        public OperationResultError(int code, string message)
        {
            Code = code;
            Message = message;
        }

        public int Code { get; set; }
        public string Message { get; set; }
    }
}
