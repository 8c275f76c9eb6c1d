/*
 * Exposes budget operations as a service contract. Each ServiceButce method is one expression: it
 * hands Cagir a lambda that builds a new ButceOperasyonlari from u, forwards the arguments
 * unchanged and returns its result. ServiceButce holds no state of its own between calls.
 */
using System.ServiceModel;
using CydeMex;
using EltevanSurrogateLibrary.Butce;

namespace Server.Servisler
{
    /// <summary>
    /// The operation names form the service contract, so renaming one changes what clients must
    /// call.
    /// </summary>
    [ServiceContract]
    public interface IServiceButce
    {
        [OperationContract] GenelAyarlarSurrogate[] getGenelAyarlar();
        [OperationContract] ButceBaslikSorugate[] getButceBaslikListesi();
        [OperationContract] ButceBaslikRevizyonSurrogate[] getButceBaslikveRevizyonListesi();
        [OperationContract] void updateButceDetayKulSiraNo(ButceDetaySurrogate[] boyutlar);
        /// <summary>
        /// This has its own contract name because contract operations need unique names. It maps to
        /// the three-int overload of updateButceDetayKulSiraNo.
        /// </summary>
        [OperationContract] void updateButceDetayKulSiraNoTutaraGore(int butceno, int revizyonNo, int birimDbId);
        [OperationContract] void updateButceBirimler(ButceDetayBirimSurrogate[] butceDetayBirimSurrogate);
        [OperationContract] Butce getButce(int butceId, int revizyonId, bool secim, int secimId);
        [OperationContract] void updateButceErpEntegrasyon(int butceId, int revizyonId, ErpEntegrasyonTip islemTipi);
    }

    public class ServiceButce : ServisBase, IServiceButce
    {
        public GenelAyarlarSurrogate[] getGenelAyarlar() => Cagir(u => new ButceOperasyonlari(u).getGenelAyarlar());
        public ButceBaslikSorugate[] getButceBaslikListesi() => Cagir(u => new ButceOperasyonlari(u).getButceBaslikListesi());
        public ButceBaslikRevizyonSurrogate[] getButceBaslikveRevizyonListesi() => Cagir(u => new ButceOperasyonlari(u).getButceBaslikveRevizyonListesi());
        public void updateButceDetayKulSiraNo(ButceDetaySurrogate[] boyutlar) => Cagir(u => new ButceOperasyonlari(u).updateButceDetayKulSiraNo(boyutlar));
        /// <summary>
        /// The distinct contract name is only the public face; the call goes to the
        /// updateButceDetayKulSiraNo overload taking budget, revision and unit ids.
        /// </summary>
        public void updateButceDetayKulSiraNoTutaraGore(int butceno, int revizyonNo, int birimDbId) => Cagir(u => new ButceOperasyonlari(u).updateButceDetayKulSiraNo(butceno, revizyonNo, birimDbId));
        public void updateButceBirimler(ButceDetayBirimSurrogate[] butceDetayBirimSurrogate) => Cagir(u => new ButceOperasyonlari(u).updateButceBirimler(butceDetayBirimSurrogate));
        public Butce getButce(int butceId, int revizyonId, bool secim, int secimId) => Cagir(u => new ButceOperasyonlari(u).getButce(butceId, revizyonId, secim, secimId));
        public void updateButceErpEntegrasyon(int butceId, int revizyonId, ErpEntegrasyonTip islemTipi) => Cagir(u => new ButceOperasyonlari(u).updateButceErpEntegrasyon(butceId, revizyonId, islemTipi));
    }
}
