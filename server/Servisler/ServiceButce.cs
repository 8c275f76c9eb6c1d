using System.ServiceModel;
using CydeMex;
using EltevanSurrogateLibrary.Butce;

namespace Server.Servisler
{
    [ServiceContract]
    public interface IServiceButce
    {
        [OperationContract] GenelAyarlarSurrogate[] getGenelAyarlar();
    }

    public class ServiceButce : ServisBase, IServiceButce
    {
        public GenelAyarlarSurrogate[] getGenelAyarlar() => Cagir(u => new ButceOperasyonlari(u).getGenelAyarlar());
    }
}
