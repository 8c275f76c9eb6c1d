/*
 * A sales channel row exposing only its ID.
 */
namespace EltevanEntitiyLibrarySc
{
    public class SALES_CHANNEL
    {
        public long ID { get; set; }
    }
}
