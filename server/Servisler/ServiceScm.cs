using System.ServiceModel;
using EltevanEntitiyLibrarySc;
using EltevanSurrogateLibrary.Material;
using RenleRel;

namespace Server.Servisler
{
    /// <summary>
    /// The supply-chain master data the client reads: colours and sizes (ScmSasController).
    /// </summary>
    [ServiceContract]
    public interface IServiceScm
    {
        [OperationContract] MATERIAL_COLOR_S[] getRenkList();
        [OperationContract] MATERIAL_SIZE[] getSizeList();
    }

    public class ServiceScm : ServisBase, IServiceScm
    {
        public MATERIAL_COLOR_S[] getRenkList() => Cagir(u => new ScmSasController(u).getRenkList());
        public MATERIAL_SIZE[] getSizeList() => Cagir(u => new ScmSasController(u).getSizeList());
    }
}
