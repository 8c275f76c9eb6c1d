namespace EltevanEntityLibrary.ApiEntities
{
    /// <summary>
    /// The user an operation runs for.
    /// </summary>
    public class ApiUser
    {
        public long ID { get; set; }
        public string Username { get; set; }
    }
}
