namespace CalmeVel.EltevanServiceReferenceCL {
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="IServiceDagitim")]
    public interface IServiceDagitim {
        
        [System.ServiceModel.OperationContractAttribute()]
        GENERAL_SETTINGS getGeneralSettings(string code);
        
        [System.ServiceModel.OperationContractAttribute()]
        string getProject();
        
        [System.ServiceModel.OperationContractAttribute()]
        ENUM_DETAIL[] getEnumDetail(string code);
        
        [System.ServiceModel.OperationContractAttribute()]
        GENERIC_SURROGATE[] getOptions();
        
        [System.ServiceModel.OperationContractAttribute()]
        void updateOption(GENERIC_SURROGATE item);
        
        [System.ServiceModel.OperationContractAttribute()]
        void deleteOptions();
        
        [System.ServiceModel.OperationContractAttribute()]
        string[] importOption(object[][] xldata);
    }
}
