namespace EltevanEntityLibrary.UtilEntities
{
    /// <summary>
    /// One page of a list and where it stands in the whole list.
    /// </summary>
    public class PagedData<TData, TPage>
    {
        public TData Data { get; set; }
        public TPage PageInfo { get; set; }
    }
}
