namespace EltevanEntityLibrary.SmartListsEntities
{
    /// <summary>
    /// How a list is sorted: by which property, in which direction.
    /// </summary>
    public class OrderList
    {
        public string Property { get; set; }
        public Order.OrderTypeEnum Operation { get; set; }
    }
}
