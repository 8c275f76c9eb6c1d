namespace EltevanEntityLibrary.ApiEntities
{
    /// <summary>
    /// An operation's outcome about a list and one item of it, taken over from the state a chain of
    /// Map steps has built.
    /// </summary>
    public class OperationResult<TList, TItem> : OperationResult<TList>
    {
        public static implicit operator OperationResult<TList, TItem>(OperationResult<object> zincir) =>
            new OperationResult<TList, TItem> { ObjectResult = zincir.ObjectResult, Errors = zincir.Errors };
    }
}
