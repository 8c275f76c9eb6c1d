using CalmeVel.EltevanServiceReferenceCL;

namespace CalmeVel.PeradessServiceReferenceCL {
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="IServiceGenel")]
    public interface IServiceGenel {
        
        [System.ServiceModel.OperationContractAttribute()]
        USER getUser(string name);
        
        [System.ServiceModel.OperationContractAttribute()]
        RENVAREN_SUBE_S[] getStoreList();
        
        [System.ServiceModel.OperationContractAttribute()]
        COMPANY_S[] getCompanyList();
        
        [System.ServiceModel.OperationContractAttribute()]
        SEASON_S[] getSeasonList();
    }
}
