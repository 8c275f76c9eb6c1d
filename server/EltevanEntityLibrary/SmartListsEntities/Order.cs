namespace EltevanEntityLibrary.SmartListsEntities
{
    /// <summary>
    /// Sort directions of a list.
    /// </summary>
    public class Order
    {
        public enum OrderTypeEnum
        {
            OrderBy,
            OrderByDescending
        }
    }
}
