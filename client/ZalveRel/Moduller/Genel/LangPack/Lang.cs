/*
 * A language choice with one value, En, which PeradessLangPack keeps.
 */
namespace ZalveRel.Moduller.Genel.LangPack
{
    public enum Lang
    {
        En
    }
}
