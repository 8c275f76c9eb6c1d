namespace EltevanEntityLibrary.ApiEntities
{
    /// <summary>
    /// An operation's outcome whose object is a T.
    /// </summary>
    public class OperationResult<T> : OperationResult
    {
        public T Result => ObjectResult is T t ? t : default(T);
    }
}
