/*
 * A size with its code and display name.
 */
namespace EltevanEntitiyLibrarySc
{
    public class MATERIAL_SIZE
    {
        public long ID { get; set; }
        public string CODE { get; set; }
        public string NAME { get; set; }
    }
}
