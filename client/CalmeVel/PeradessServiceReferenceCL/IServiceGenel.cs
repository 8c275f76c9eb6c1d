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
        
        [System.ServiceModel.OperationContractAttribute()]
        RENVAREN_SUBE_S[] getStoreListC(long company);
        
        [System.ServiceModel.OperationContractAttribute()]
        MAINGROUP_S[] getMaingroupListbySeason(long season);
        
        [System.ServiceModel.OperationContractAttribute()]
        CALENDAR_S[] getCalendar(System.DateTime date);
        
        [System.ServiceModel.OperationContractAttribute()]
        long getCid(string year, string month);
    }
}
