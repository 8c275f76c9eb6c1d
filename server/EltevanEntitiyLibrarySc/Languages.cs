/*
 * A language with its name and code.
 */
namespace EltevanEntitiyLibrarySc
{
    public class Languages
    {
        /// <summary>
        /// Needed because LanguageID matches neither EF's Id nor its LanguagesId key convention.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key]
        public int LanguageID { get; set; }
        public string LanguageName { get; set; }
        public string LanguageCode { get; set; }
    }
}
