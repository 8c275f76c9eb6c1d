namespace CalmeVel.EltevanServiceReferenceCL {
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="IServiceDagitim")]
    public interface IServiceDagitim {
        
        [System.ServiceModel.OperationContractAttribute()]
        GENERAL_SETTINGS getGeneralSettings(string code);
        
        [System.ServiceModel.OperationContractAttribute()]
        string getProject();
        
        [System.ServiceModel.OperationContractAttribute()]
        ENUM_DETAIL[] getEnumDetail(string code);
    }
}
