/*
 * A menu entry with KODU and ADI strings.
 */
namespace EltevanEntitiyLibrarySc
{
    public class YTK_MENU
    {
        public long ID { get; set; }
        public string KODU { get; set; }
        public string ADI { get; set; }
    }
}
