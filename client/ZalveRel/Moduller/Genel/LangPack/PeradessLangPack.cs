/*
 * A language pack that only keeps the Lang it is made with.
 */
namespace ZalveRel.Moduller.Genel.LangPack
{
    public class PeradessLangPack
    {
        private readonly Lang lang;

        public PeradessLangPack(Lang lang)
        {
            this.lang = lang;
        }
    }
}
