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
        STRMTR_COM_S[] getStrMtrCom(long companyId);
        
        [System.ServiceModel.OperationContractAttribute()]
        void updateStrMtrCom(STRMTR_COM_S[] list);
        
        [System.ServiceModel.OperationContractAttribute()]
        string[] importStrMtrCom(object[][] xldata, long userId);
        
        [System.ServiceModel.OperationContractAttribute()]
        SAFETYSTOCK_RULES[] getSafetyStockDatas(long season_id);
        
        [System.ServiceModel.OperationContractAttribute()]
        bool updateSafetyStockDatas(SAFETYSTOCK_RULES[] list);
        
        [System.ServiceModel.OperationContractAttribute()]
        PRODUCT_DETAIL_S[] getProductsWithId(long[] ids);
        
        [System.ServiceModel.OperationContractAttribute()]
        PRODUCT_DETAIL_S[] GetProductsWithCode(string[] names);
        
        [System.ServiceModel.OperationContractAttribute()]
        PRODUCT_DAY_S[] CalculateSafetyStock(long season_id, System.DateTime bas, System.DateTime bit);
    }
}
