/*
 * Operations called through ServiceButceClient. The ConfigurationName is the contract name that a
 * configuration endpoint must give for this contract.
 */
namespace CalmeVel.PeradessServiceReferenceCL {
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="IServiceButce")]
    public interface IServiceButce {
        
        [System.ServiceModel.OperationContractAttribute()]
        GenelAyarlarSurrogate[] getGenelAyarlar();
        
        [System.ServiceModel.OperationContractAttribute()]
        CalmeVel.EltevanServiceReferenceCL.Butce getButce(int butceId, int revizyonId, bool secim, int secimId);
    }
}
