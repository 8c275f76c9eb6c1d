/*
 * A kind of user session, with a single value: kullanici.
 */
namespace ZalveRel.Moduller.Giris
{
    public enum KullaniciMod
    {
        kullanici
    }
}
