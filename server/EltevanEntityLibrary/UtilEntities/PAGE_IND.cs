namespace EltevanEntityLibrary.UtilEntities
{
    /// <summary>
    /// A page of a list: its number (from 1), its size, and the length of the whole list.
    /// </summary>
    public class PAGE_IND
    {
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public int TotalCount { get; set; }
    }
}
