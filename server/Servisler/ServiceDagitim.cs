using System.ServiceModel;
using ElroNor;
using EltevanEntitiyLibrarySc;

namespace Server.Servisler
{
    [ServiceContract]
    public interface IServiceDagitim
    {
        [OperationContract] GENERAL_SETTINGS getGeneralSettings(string code);
    }

    public class ServiceDagitim : ServisBase, IServiceDagitim
    {
        public GENERAL_SETTINGS getGeneralSettings(string code) => Cagir(u => new DagitimOperasyonlariN(u).getGeneralSettings(code));
    }
}
