/*
 * A translation record whose content is kept as XML text.
 */
namespace EltevanEntitiyLibrarySc
{
    public class Translations
    {
        public int ID { get; set; }
        public string XmlText { get; set; }
    }
}
