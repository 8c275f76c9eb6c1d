using System.ServiceModel.Description;

namespace ZalveRel.Global
{
    public static class MyGlobals
    {
        // The user name and password of the signed-in user, published by Kullanici.Baglan once every
        // load has succeeded; null before that.
        public static ClientCredentials credential;
    }
}
