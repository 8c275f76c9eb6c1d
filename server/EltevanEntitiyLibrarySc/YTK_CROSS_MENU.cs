/*
 * Pairs a KULLANICI_ID with a YTK_MENU entry through MENU_ID.
 */
namespace EltevanEntitiyLibrarySc
{
    public class YTK_CROSS_MENU
    {
        public long ID { get; set; }
        public long? KULLANICI_ID { get; set; }
        public long MENU_ID { get; set; }
    }
}
